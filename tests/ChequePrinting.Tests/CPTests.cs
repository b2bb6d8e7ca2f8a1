/*
 * Checks amounts in words, comma grouping, the date range check and the reading of the settings
 * row, with xUnit building a new instance for each test. The statics that a test may change are
 * saved as the instance is built and put back in Dispose. Database tests first write rows through
 * a DMLService and then call the method that reads them.
 */
using System;
using ChequePrinting.Classes;
using Xunit;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// CP: amount in words, comma grouping, the date range check, and GetSetup on a fresh database
    /// (a new copy for each test, so the updates of one test do not reach another).
    /// </summary>
    public class CPTests : IDisposable
    {
        private readonly CP cp = new CP();
        private readonly TestDatabase database = new TestDatabase();
        /// <summary>
        /// Read in the field initialisers, before the test body can change them, so Dispose puts
        /// back the value from before this test.
        /// </summary>
        private readonly int intCountry = CP.T_pCountryVersionType;
        private readonly string strMinor = CP.T_pMinorCurrency;

        public void Dispose()
        {
            CP.T_pCountryVersionType = intCountry;
            CP.T_pMinorCurrency = strMinor;
            database.Dispose();
        }

        [Fact]
        public void IndianWordsCarryLakhsAndPaise()
        {
            // 1234567.89 groups as 12,34,567 in the Indian system, giving twelve lakh, thirty four
            // thousand and five hundred sixty seven, with .89 as eighty nine paise; 20000005 is
            // two crore and five and has no paise words.
            Assert.Equal("Twelve Lakh Thirty Four Thousand Five Hundred Sixty Seven and Paise Eighty Nine Only",
                         cp.J_Inwords(1234567.89, J_Display_Paisa.DISP_PAISA_BEFORE));
            Assert.Equal("Two Crore Five Only", cp.J_Inwords(20000005, J_Display_Paisa.DISP_PAISA_BEFORE));
        }

        [Fact]
        public void InternationalWordsPlaceMinorCurrencyBeforeOrAfter()
        {
            CP.T_pMinorCurrency = "Fils";

            // 1000.10 carries ten minor units: "After" writes the count before the unit name and
            // "Before" writes it after; 2500000 has no fraction and so no minor-unit words.
            Assert.Equal("One Thousand and Ten Fils Only", cp.AmountInwordsInternational(1000.10, "After"));
            Assert.Equal("One Thousand and Fils Ten Only", cp.AmountInwordsInternational(1000.10, "Before"));
            Assert.Equal("Two Million Five Hundred Thousand Only", cp.AmountInwordsInternational(2500000, "After"));
        }

        [Fact]
        public void CommaSeparatorGroupsByCountryVersion()
        {
            CP.T_pCountryVersionType = (int)J_CountryVersion.India;
            // India groups the last three digits and then pairs, so 123456789 gives 12,34,56,789
            // with two decimals, unless Yes_No.No is passed; Other groups by threes.
            Assert.Equal("12,34,56,789.00", cp.T_CommaSeparatorAmount(123456789));
            Assert.Equal("1,250.50", cp.T_CommaSeparatorAmount(1250.5));
            Assert.Equal("12,34,567", cp.T_CommaSeparatorAmount(1234567, Yes_No.No));

            CP.T_pCountryVersionType = (int)J_CountryVersion.Other;
            Assert.Equal("123,456,789.00", cp.T_CommaSeparatorAmount(123456789));
        }

        [Fact]
        public void DateValidationRejectsDatesOutsideTheRange()
        {
            string strMessage;

            // Dates are day/month/year: 15 June 2024 lies between 1 April 2024 and 31 March 2025,
            // and empty bounds do not make the check fail.
            Assert.True(cp.Date_Validation("15/06/2024", "01/04/2024", "31/03/2025", "000123", "No", out strMessage));
            Assert.True(cp.Date_Validation("15/06/2024", "", "", "000123", "No", out strMessage));

            // 31/03/2024 is one day before the start, so the check fails and the message names
            // cheque 000123; 01/04/2025 below is one day after the end.
            Assert.False(cp.Date_Validation("31/03/2024", "01/04/2024", "", "000123", "No", out strMessage));
            Assert.Contains("000123", strMessage);
            Assert.DoesNotContain("Proceed", strMessage);

            Assert.False(cp.Date_Validation("01/04/2025", "01/04/2024", "31/03/2025", "000124", "Yes", out strMessage));
            Assert.EndsWith("Proceed ??", strMessage);
        }

        [Fact]
        public void GetSetupReadsTheFreshSettingsRow()
        {
            Assert.True(cp.GetSetup());

            Assert.Equal("Arial", CP.T_pFontName);
            Assert.Equal("Landscape", CP.T_pChequeOrientation);
            Assert.Equal("No", CP.T_pDoubleEntry);
            Assert.Equal("Proper", CP.T_pInWordsCase);
            Assert.Equal("Direct Print", CP.T_pMANAGE_OUTPUT);
            Assert.Equal("All Cheques", CP.T_pPrintNotOver);
            Assert.Equal("Paise", CP.T_pMinorCurrency);
            Assert.Equal("", CP.T_pFromDate);
            Assert.Equal(10, CP.T_pViewPrintedCheques);
        }

        [Fact]
        public void GetSetupTurnsStoredFlagsIntoTheTextsFormsCompare()
        {
            using (DMLService dmlService = new DMLService())
            {
                // Jet date literals are month/day/year, so #04/01/2024# is 1 April 2024, which the
                // setup gives back as 01/04/2024.
                Assert.True(dmlService.J_ExecSql("UPDATE MST_SETUP SET DOUBLE_ENTRY = 1, INWORDS_CASE = 1, MANAGE_OUTPUT = 1, PRINT_NOT_FOR = 1, " +
                                                 "PAYEE_NAME_ALL_CAPS = 1, WARN_ONLY = 1, FROM_DATE = #04/01/2024#"));
            }

            Assert.True(cp.GetSetup());

            Assert.Equal("Yes", CP.T_pDoubleEntry);
            Assert.Equal("All Caps", CP.T_pInWordsCase);
            Assert.Equal("Show Preview", CP.T_pMANAGE_OUTPUT);
            Assert.Equal("Only Incomplete Cheques", CP.T_pPrintNotOver);
            Assert.Equal("Yes", CP.T_pPAYEE_NAME_ALL_CAPS);
            Assert.Equal("Yes", CP.T_pWarnOnly);
            Assert.Equal("01/04/2024", CP.T_pFromDate);
        }

        [Fact]
        public void TrialCountsOnlyPrintedLeaves()
        {
            using (DMLService dmlService = new DMLService())
            {
                // Cheque numbers of 500 plus the flag (500, 501, 502, 504, 600) keep the five rows
                // apart; only two of the five flags are expected to count.
                foreach (int intFlag in new int[] { 0, 1, 2, 4, 100 })
                    Assert.True(dmlService.J_ExecSql("INSERT INTO TRN_CHEQUE_BOOK_DETAIL (CHEQUE_HEADER_ID, CHEQUE_NO, CHEQUE_FLAG) VALUES (1, " + (500 + intFlag) + ", " + intFlag + ")"));
            }

            Assert.Equal(2, cp.GetTotalDetailUsedCheques());
        }
    }
}
