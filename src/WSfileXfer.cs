using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

[DesignerCategory("code")]
[GeneratedCode("wsdl", "2.0.50727.42")]
[WebServiceBinding(Name = "WSfileXferSoap", Namespace = "http://tempuri.org/")]
[DebuggerStepThrough]
public class WSfileXfer : SoapHttpClientProtocol
{
  private SendOrPostCallback RequestFileNamesOperationCompleted;
  private SendOrPostCallback RequestFileOperationCompleted;

  public WSfileXfer()
  {
    this.Url = "http://localhost/fileXferWebService/fileXferService.asmx";
  }

  public event RequestFileNamesCompletedEventHandler RequestFileNamesCompleted;
  public event RequestFileCompletedEventHandler RequestFileCompleted;

  [SoapDocumentMethod("http://tempuri.org/RequestFileNames", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
  public string[] RequestFileNames()
  {
    object[] results = this.Invoke("RequestFileNames", new object[0]);
    return (string[])results[0];
  }

  public IAsyncResult BeginRequestFileNames(AsyncCallback callback, object asyncState)
  {
    return this.BeginInvoke("RequestFileNames", new object[0], callback, asyncState);
  }

  public string[] EndRequestFileNames(IAsyncResult asyncResult)
  {
    object[] results = this.EndInvoke(asyncResult);
    return (string[])results[0];
  }

  public void RequestFileNamesAsync()
  {
    this.RequestFileNamesAsync(null);
  }

  public void RequestFileNamesAsync(object userState)
  {
    if (this.RequestFileNamesOperationCompleted == null)
      this.RequestFileNamesOperationCompleted = new SendOrPostCallback(this.OnRequestFileNamesOperationCompleted);
    this.InvokeAsync("RequestFileNames", new object[0], this.RequestFileNamesOperationCompleted, userState);
  }

  private void OnRequestFileNamesOperationCompleted(object arg)
  {
    if (this.RequestFileNamesCompleted != null)
    {
      InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
      this.RequestFileNamesCompleted(this, new RequestFileNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
    }
  }

  [SoapDocumentMethod("http://tempuri.org/RequestFile", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
  [return: XmlElement(DataType = "base64Binary")]
  public byte[] RequestFile(string file)
  {
    object[] results = this.Invoke("RequestFile", new object[] { file });
    return (byte[])results[0];
  }

  public IAsyncResult BeginRequestFile(string file, AsyncCallback callback, object asyncState)
  {
    return this.BeginInvoke("RequestFile", new object[] { file }, callback, asyncState);
  }

  public byte[] EndRequestFile(IAsyncResult asyncResult)
  {
    object[] results = this.EndInvoke(asyncResult);
    return (byte[])results[0];
  }

  public void RequestFileAsync(string file)
  {
    this.RequestFileAsync(file, null);
  }

  public void RequestFileAsync(string file, object userState)
  {
    if (this.RequestFileOperationCompleted == null)
      this.RequestFileOperationCompleted = new SendOrPostCallback(this.OnRequestFileOperationCompleted);
    this.InvokeAsync("RequestFile", new object[] { file }, this.RequestFileOperationCompleted, userState);
  }

  private void OnRequestFileOperationCompleted(object arg)
  {
    if (this.RequestFileCompleted != null)
    {
      InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
      this.RequestFileCompleted(this, new RequestFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
    }
  }

  public new void CancelAsync(object userState)
  {
    base.CancelAsync(userState);
  }
}

[GeneratedCode("wsdl", "2.0.50727.42")]
public delegate void RequestFileCompletedEventHandler(object sender, RequestFileCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.42")]
public delegate void RequestFileNamesCompletedEventHandler(object sender, RequestFileNamesCompletedEventArgs e);

[GeneratedCode("wsdl", "2.0.50727.42")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class RequestFileCompletedEventArgs : AsyncCompletedEventArgs
{
  private object[] results;

  internal RequestFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
    : base(exception, cancelled, userState)
  {
    this.results = results;
  }

  public byte[] Result
  {
    get
    {
      this.RaiseExceptionIfNecessary();
      return (byte[])this.results[0];
    }
  }
}

[GeneratedCode("wsdl", "2.0.50727.42")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class RequestFileNamesCompletedEventArgs : AsyncCompletedEventArgs
{
  private object[] results;

  internal RequestFileNamesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
    : base(exception, cancelled, userState)
  {
    this.results = results;
  }

  public string[] Result
  {
    get
    {
      this.RaiseExceptionIfNecessary();
      return (string[])this.results[0];
    }
  }
}
