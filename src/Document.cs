namespace JournalThumb
{
   using System;

   /// <summary>
   /// Represents an open NB file
   /// </summary>
   public partial class Document : IDisposable
   {
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="filename">The name of the NB file to open</param>
      unsafe public Document(string filename)
      {
         // Both fields are set before Open runs, so it always starts from no document and a
         // not-yet-disposed state.
         nbdoc = null;
         disposed = false;
         Open(filename);
      }

      /// <summary>
      /// Constructor
      /// </summary>
      unsafe public Document()
      {
         nbdoc = null;
         disposed = false;
      }

      #region VIRTUALS

      /// <summary>
      /// Implementation of IDisposable interface, Dispose pattern
      /// </summary>
      public virtual void Dispose()
      {
         Dispose(true);
         // After an explicit Dispose the finalizer is skipped, because the cleanup has already
         // been done.
         GC.SuppressFinalize(this);
      }

      #endregion

      #region PROTECTED

      /// <summary>
      /// Pointer to the NB document interface
      /// </summary>
      unsafe protected INbDocument* nbdoc;

      /// <summary>
      /// Object Disposed
      /// </summary>
      protected bool disposed;

      #endregion
   }
}
