using System.IO;


namespace FileManagement
{
    /// <summary>
    /// Small file helper used by the tool.
    /// </summary>
    class FILE
    {
        //**********************************************************************
        //Purpose:  reads text file and returns its contents
        //Typical method call:  getContent("c:\test.txt");
        //**********************************************************************
        public static string getContent(string fullPathtoFile)
        {
            // Returns an empty string when the file is missing, so callers cannot tell a missing
            // file from an empty one.
            if (System.IO.File.Exists(fullPathtoFile))
            {
                using (StreamReader objReader = new StreamReader(fullPathtoFile))
                {
                    string sLine = objReader.ReadToEnd();
                    objReader.Close();
                    return sLine;
                }
            }
            else
            {
                return "";
            }
        }

    }
}
