/*
 * Holds the file name, date text, file path and image source for one recent-file entry, each
 * exposed as a read-write string property.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using static FDNativeRuntime;


public class recentFileSource
{
    private string _fileName;
    private string _date;
    private string _imageSrc;
    private string _filepath;



    public recentFileSource(string fileName, string date, string filepath)
    {
        _fileName = fileName;
        _date = date;
        _filepath = filepath;
        // Every entry starts with the same document image name; mImageSrc can replace it
        // afterwards.
        _imageSrc = "FD12_Document@3x.png";
    }

    public string mFileName { get { return _fileName; } set { _fileName = value; } }
    public string mDate { get { return _date; } set { _date = value; } }
    public string mImageSrc { get { return _imageSrc; } set { _imageSrc = value; } }
    public string mFilePath { get { return _filepath; } set { _filepath = value; } }




}
