extern alias licence;

using System;
using System.Net;
using System.Net.Sockets;
using ChequePrinting.Classes;
using ChequePrinting.WbSrvcVeldaRa;
using Xunit;

namespace ChequePrinting.Tests
{
    /// <summary>
    /// The program's registration proxy against the licence-service stand-in, started on a free
    /// loopback port: the calls the program makes come back refused.
    /// </summary>
    public class LicenceServiceTests : IDisposable
    {
        private readonly HttpListener listener;
        private readonly ServiceRegistration objRegistration = new ServiceRegistration();

        public LicenceServiceTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            listener = licence::LicenceService.Program.Start(port);
            objRegistration.Url = "http://127.0.0.1:" + port + "/ServiceRegistration.asmx";
        }

        public void Dispose()
        {
            listener.Stop();
        }

        [Fact]
        public void AllowedNodesAreRefused()
        {
            string strMessage = "";
            int nodes = objRegistration.Get_Allowed_nodes(CP.T_pProductSerial, CP.T_pCountryVersionType, CP.T_pSoftwareProductID, out strMessage);

            Assert.Equal(0, nodes);
            Assert.Contains("refused", strMessage);
        }

        [Fact]
        public void ChequeDesignIsNotAvailable()
        {
            bool b = true;
            VeldaraDesign xdataDesign = objRegistration.ChequeDesignDetails("DESIGN1", "", 1, CP.T_pCountryVersionType, out b);

            Assert.False(b);
            Assert.Null(xdataDesign);
        }
    }
}
