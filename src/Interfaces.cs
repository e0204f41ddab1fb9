global using _GUID = System.Guid;

namespace JournalThumb
{
   /// <summary>
   /// COM IUnknown interface
   /// </summary>
   unsafe struct IUnknown
   {
      /// <summary>
      /// QueryInterface, AddRef, Release
      /// </summary>
      public void** lpVtbl;
   }

   /// <summary>
   /// NB document interface
   /// </summary>
   unsafe public struct INbDocument
   {
      /// <summary>
      /// IUnknown's entries, then int Load(this, char* filename)
      /// </summary>
      public void** lpVtbl;
   }
}
