/*
 * Downloads one file from the file-transfer web service and saves it in a local storage folder.
 * The client gets the list of file names, prints them, picks the first, and fetches that file's
 * whole contents as one byte array. It then opens, writes and closes the local file through
 * FileWriter, in that order. FileWriter keeps the open writer in a field, so Write and
 * CloseBinaryFile work only after OpenBinaryFile has returned true.
 */
using System;
using System.IO;

namespace fileXfer
{
  public class FileWriter
  {
    public const string fileStorage = "../../../clientFileStorage/";
    BinaryWriter bw;
    public bool OpenBinaryFile(string name)
    {
      Console.Write("\n  attempting to open file on client");
      int len = FileWriter.fileStorage.Length - 1;
      // Adds a separator only when the storage path lacks a trailing slash. Since the constant
      // ends in '/', "a.txt" becomes "../../../clientFileStorage/a.txt", which is resolved against
      // the current directory.
      if (FileWriter.fileStorage[len] != '/' && FileWriter.fileStorage[len] != '\\')
        name = FileWriter.fileStorage + "/" + name;
      else
        name = FileWriter.fileStorage + name;
      name = Path.GetFullPath(name);

      Console.Write("\n  server attempting to open file\n    \"{0}\"\n  on client\n", name);
      try
      {
        // FileMode.Create replaces any existing file with the same name.
        FileStream fs = new FileStream(name, FileMode.Create);
        bw = new BinaryWriter(fs);
      }
      catch (Exception ex)
      {
        Console.Write("\n\n  {0}\n\n", ex.Message);
        return false;
      }
      return true;
    }
    public void Write(byte[] block)
    {
      Console.Write("\n  receiving block of {0} bytes", block.Length);
      bw.Write(block);
    }
    public void CloseBinaryFile()
    {
      Console.Write("\n\n  closing file on client\n");
      bw.Close();
    }
  }

    class client
    {
      [STAThread]
        static void Main(string[] args)
        {
          Console.Write("\n  Testing File Download Web Service ");
          Console.Write("\n ===================================\n");

          WSfileXfer ws = new WSfileXfer();

          string[] fileNames = ws.RequestFileNames();
          foreach (string fileName in fileNames)
            Console.Write("\n  {0}", fileName);

          // A null array fails in the loop above; an empty list leaves no file to get.
          if (fileNames.Length == 0)
          {
            Console.Write("\n  no files to get\n\n");
            return;
          }
          string file = fileNames[0];
          Console.Write("\n\n  Get file {0}\n", file);
          FileWriter fw = new FileWriter();

          byte[] block = ws.RequestFile(file);
          // Keeps only the last path segment, so the file lands directly in the storage folder.
          string name = Path.GetFileName(file);

          if (!fw.OpenBinaryFile(name))
            return;
          fw.Write(block);
          fw.CloseBinaryFile();
          Console.Write("\n  received file {0}\n\n", name);
        }
    }
}
