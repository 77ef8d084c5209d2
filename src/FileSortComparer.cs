/*
 * Orders file paths by file name alone, ignoring both the directory and letter case.
 */
using System;
using System.Collections;

public class FileSortComparer:IComparer
{
	int IComparer.Compare(Object x, Object y)
	{
		System.IO.FileInfo file1;
		System.IO.FileInfo file2;
		file1=new System.IO.FileInfo(x.ToString());
		file2=new System.IO.FileInfo(y.ToString());
		return (new CaseInsensitiveComparer()).Compare(file1.Name, file2.Name);
	}
}
