using System.Collections;
using System.IO;
public class FileSortComparer : System.Collections.IComparer
{
    int System.Collections.IComparer.Compare(object x,object y)
    {
         // Items must be non-null.
         string firstPath=x.ToString();
         System.IO.FileInfo secondFile, firstFile;
         string secondPath=y.ToString();
         firstFile=new System.IO.FileInfo(firstPath);
         secondFile=new System.IO.FileInfo(secondPath);
        
         // Only names count, so same-named files in different folders compare as equal.
         return new System.Collections.CaseInsensitiveComparer().Compare((object)firstFile.Name,(object)secondFile.Name);
    }
}
