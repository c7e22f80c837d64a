using System;
using System.Configuration;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// The site's connection to the WebWatchBot monitoring service. Each message is one line of text,
/// "MESSAGE id" (e.g. "WWB_C_CHECKNOW_MSG 12"), sent on a connection of its own.
/// </summary>
public class TcpipClient
{
    private PelvoTro.Util m_oUtil;
    private TcpClient m_oSocket;

    public TcpipClient(PelvoTro.Util oUtil)
    {
        m_oUtil = oUtil;
    }

    /// <summary>
    /// Connects to the service. A null host or a port of 0 takes the service's address from the
    /// appSettings ServiceHost and ServicePort.
    /// </summary>
    public bool Initialize(string sHost, int nPort)
    {
        try
        {
            m_oSocket = new TcpClient(sHost ?? ConfigurationManager.AppSettings["ServiceHost"],
                nPort != 0 ? nPort : Convert.ToInt32(ConfigurationManager.AppSettings["ServicePort"]));
            return true;
        }
        catch (Exception oException)
        {
            m_oUtil.CaptureException(oException);
            return false;
        }
    }

    public bool SendTcpMessage(string sMessage, long lId)
    {
        try
        {
            byte[] arrData = Encoding.ASCII.GetBytes(string.Format("{0} {1}\n", sMessage, lId));
            m_oSocket.GetStream().Write(arrData, 0, arrData.Length);
            return true;
        }
        catch (Exception oException)
        {
            m_oUtil.CaptureException(oException);
            return false;
        }
    }

    public void CloseSocket()
    {
        if (m_oSocket != null)
        {
            m_oSocket.Close();
            m_oSocket = null;
        }
    }
}
