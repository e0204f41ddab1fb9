namespace JournalThumb
{
   using System.Runtime.InteropServices;

   public partial class Document
   {
      /// <summary>
      /// Destructor, for a Document never disposed
      /// </summary>
      ~Document()
      {
         Dispose(false);
      }

      /// <summary>
      /// Open an NB file
      /// </summary>
      /// <param name="filename">The name of the NB file to open</param>
      unsafe public void Open(string filename)
      {
         _GUID clsid = new _GUID("NbDocument CLSID"u8);
         _GUID iid = new _GUID("INbDocumentIface"u8);
         INbDocument* doc;
         Marshal.ThrowExceptionForHR(Module.CoCreateInstance(&clsid, null, 1, &iid, (void**)&doc));
         nbdoc = doc;
         fixed (char* name = filename)
            Marshal.ThrowExceptionForHR(((delegate* unmanaged<INbDocument*, char*, int>)doc->lpVtbl[3])(doc, name));
      }

      /// <summary>
      /// Release the NB document, Dispose pattern
      /// </summary>
      /// <param name="disposing">True from Dispose, false from the destructor</param>
      unsafe protected virtual void Dispose(bool disposing)
      {
         IUnknown* unknown = (IUnknown*)nbdoc;
         if (unknown != null)
            ((delegate* unmanaged<IUnknown*, uint>)unknown->lpVtbl[2])(unknown);
         nbdoc = null;
         disposed = true;
      }
   }
}
