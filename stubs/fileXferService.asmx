<%@ WebService Language="C#" Class="fileXferService" %>
// Stand-in for the file transfer web service that WSfileXfer calls: it serves the folder files/.
using System.IO;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class fileXferService : WebService
{
  [WebMethod]
  public string[] RequestFileNames()
  {
    return Directory.GetFiles(Server.MapPath("files"));
  }

  [WebMethod]
  public byte[] RequestFile(string file)
  {
    return File.ReadAllBytes(Path.Combine(Server.MapPath("files"), file));
  }
}
