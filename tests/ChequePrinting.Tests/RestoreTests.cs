/*
 * Runs the separate restore program's SysRestore form against a database file placed in the
 * application start-up folder. The tests restore from an archive made by the backup form, from a
 * chosen .mdb copy, from a folder of images, and from files that are refused. Each test saves the
 * static names it changes in its field initialisers and puts them back in Dispose. Dispose also
 * removes the database file and any images this test placed. Rows are read back through the base
 * class's Exec and Scalar after the restore, to prove what the restore put on disk.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ChequePrinting.Classes;
using ChequePrinting.FormSys;
using eRestore;
using Xunit;
using static ChequePrinting.Tests.TestSupport;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// The restore program (eRestore's SysRestore) under Xvfb, driven through its controls as the
    /// user does. SysRestore writes into the start-up folder (here the test host's folder), so the
    /// live database gets a name of its own there and is removed with the images copied there;
    /// the restart it ends with is pointed at a program that is not there, so nothing starts.
    /// </summary>
    public class RestoreTests : TestDatabase
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so these hold the values from before
        /// the test changes them.
        /// </summary>
        private readonly string strSavedDatabaseName = J_Var.J_pMsAccessDatabaseName;
        private readonly string strSavedExeName = eRestore.Classes.J_Var.J_pEXEName;
        private readonly string strImageFolder = Path.Combine(Application.StartupPath, CP.T_pSCANNED_IMAGE_FOLDER);
        private readonly bool blnImageFolderExisted;

        public RestoreTests() : base("Restore_", Path.Combine(Application.StartupPath, "Restore" + Guid.NewGuid().ToString("N") + ".mdb"))
        {
            // Recorded so that Dispose deletes the image folder only when this test created it;
            // otherwise it removes only the files this test copied in.
            blnImageFolderExisted = Directory.Exists(strImageFolder);
            // Only the file name is given, because the restore works on the start-up folder and
            // the database file was created there by the base constructor.
            J_Var.J_pMsAccessDatabaseName = Path.GetFileName(strDatabase);
            J_Var.J_pDatabaseName = "";
            // The restore ends by starting this program, and no such file exists, so nothing is
            // started.
            eRestore.Classes.J_Var.J_pEXEName = "NoSuchProgram.exe";
            // Row 1 is the state that every restore test expects to get back.
            Exec("INSERT INTO MST_PAYEE (PAYEE_ID, PAYEE_NAME) VALUES (1, 'JOHN SMITH')");
        }

        public override void Dispose()
        {
            J_Var.J_pMsAccessDatabaseName = strSavedDatabaseName;
            eRestore.Classes.J_Var.J_pEXEName = strSavedExeName;
            // When the folder already existed, only files named like those in the test folder are
            // deleted, which are the ones the image restore copied.
            if (!blnImageFolderExisted && Directory.Exists(strImageFolder))
                Directory.Delete(strImageFolder, true);
            else if (Directory.Exists(strImageFolder))
                foreach (string strFile in Directory.GetFiles(strFolder))
                    File.Delete(Path.Combine(strImageFolder, Path.GetFileName(strFile)));
            // The database file lies in the start-up folder, outside the test folder, so it is
            // deleted on its own after the base cleanup.
            base.Dispose();
            File.Delete(strDatabase);
        }

        [Fact]
        public void BackupThenChangeThenRestoreFromArchiveGivesBackTheRows()
        {
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            {
                using (MdiHost frmMdi = new MdiHost())
                {
                    SysBackup frmBackup = frmMdi.Open(new SysBackup(), "Backup");
                    Find<TextBox>(frmBackup, "txtBackupPath").Text = strFolder;
                    frmBackup.BtnSave.PerformClick();
                    Assert.Contains(answers.Texts, s => s.StartsWith("Backup completed"));
                }

                Exec("DELETE FROM MST_PAYEE WHERE PAYEE_ID = 1");
                Exec("INSERT INTO MST_PAYEE (PAYEE_ID, PAYEE_NAME) VALUES (2, 'MARY JONES')");

                using (SysRestore frm = Open())
                {
                    DataGridView grdv = Find<DataGridView>(frm, "grdvDescription");
                    // The only archive listed is the backup just made into the test folder.
                    Assert.Equal(1, grdv.RowCount);
                    // The form's private cell-click handler is called directly with cell (0, 0),
                    // which picks that archive as a click on the grid does.
                    Invoke(frm, "grdvDescription_CellClick", grdv, new DataGridViewCellEventArgs(0, 0));
                    frm.BtnSave.PerformClick();
                }
                Assert.Contains(answers.Texts, s => s.Contains("existing database will be over written"));
                Assert.Contains("Restore completed", answers.Texts);
            }
            // GROUP_CONCAT folds every payee name into one string, so a single name shows that row
            // 2 is gone and row 1 is back.
            Assert.Equal("JOHN SMITH", Scalar("SELECT GROUP_CONCAT(PAYEE_NAME) FROM MST_PAYEE"));
        }

        [Fact]
        public void DataFileRestoredFromChosenLocation()
        {
            string strCopy = Path.Combine(strFolder, "Copy.mdb");
            // The copy is taken before the change, so it still holds the original payee name.
            File.Copy(strDatabase, strCopy);
            Exec("UPDATE MST_PAYEE SET PAYEE_NAME = 'CHANGED'");

            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            using (SysRestore frm = Open())
            {
                Find<RadioButton>(frm, "rbnRestoreLocation").Checked = true;
                Find<TextBox>(frm, "txtRestorePath").Text = strCopy;
                frm.BtnSave.PerformClick();
                Assert.Contains("Restore completed", answers.Texts);
            }
            Assert.Equal("JOHN SMITH", Scalar("SELECT PAYEE_NAME FROM MST_PAYEE WHERE PAYEE_ID = 1"));
        }

        [Fact]
        public void ImageFolderRestoreCopiesItsFiles()
        {
            File.WriteAllText(Path.Combine(strFolder, "leaf1.jpg"), "one");
            File.WriteAllText(Path.Combine(strFolder, "leaf2.jpg"), "two");

            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            using (SysRestore frm = Open())
            {
                Find<RadioButton>(frm, "rbnRestoreLocation").Checked = true;
                Find<RadioButton>(frm, "rbnImageBackup").Checked = true;
                Find<TextBox>(frm, "txtRestorePath").Text = strFolder;
                frm.BtnSave.PerformClick();
                Assert.Contains(answers.Texts, s => s.Contains("existing images will be over written"));
            }
            Assert.Equal("one", File.ReadAllText(Path.Combine(strImageFolder, "leaf1.jpg")));
            Assert.Equal("two", File.ReadAllText(Path.Combine(strImageFolder, "leaf2.jpg")));
        }

        [Fact]
        public void FileThatIsNotADatabaseIsRefused()
        {
            string strNotes = Path.Combine(strFolder, "notes.txt");
            File.WriteAllText(strNotes, "not a database");
            // The database bytes are kept so the test can show that a refused restore leaves the
            // file untouched.
            byte[] arrBefore = File.ReadAllBytes(strDatabase);

            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            using (SysRestore frm = Open())
            {
                Find<RadioButton>(frm, "rbnRestoreLocation").Checked = true;
                Find<TextBox>(frm, "txtRestorePath").Text = strNotes;
                frm.BtnSave.PerformClick();
                Assert.Contains("Selected file should be a MS ACCESS file", answers.Texts);
                Assert.DoesNotContain("Restore completed", answers.Texts);
            }
            Assert.Equal(arrBefore, File.ReadAllBytes(strDatabase));

            // A file with the database extension is opened and looked into.
            string strOther = Path.Combine(strFolder, "Other.mdb");
            // Text written under an .mdb name passes the extension check, so this case reaches the
            // step that opens the file.
            File.WriteAllText(strOther, "not a database");
            using (MessageAnswers answers = new MessageAnswers(DialogResult.Yes))
            using (SysRestore frm = Open())
            {
                Find<RadioButton>(frm, "rbnRestoreLocation").Checked = true;
                Find<TextBox>(frm, "txtRestorePath").Text = strOther;
                frm.BtnSave.PerformClick();
                // Only the end of the message is fixed; its start is not checked.
                Assert.Contains(answers.Texts, s => s.EndsWith(" Database file"));
                Assert.DoesNotContain("Restore completed", answers.Texts);
            }
            Assert.Equal(arrBefore, File.ReadAllBytes(strDatabase));
        }

        #region Helpers

        /// <summary>
        /// The restore screen shown as eRestore starts it (its Load fills the archive list).
        /// </summary>
        private static SysRestore Open()
        {
            SysRestore frm = new SysRestore();
            // Show plus DoEvents lets Load run and the queued messages be handled before the test
            // reads the form's controls.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private static void Invoke(Form frm, string strMethod, params object[] args)
        {
            // The handler is private and is found by name. A wrong name makes GetMethod return
            // null and the call throw a NullReferenceException.
            frm.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, args);
        }

        #endregion
    }
}
