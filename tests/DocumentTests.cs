/*
 * Checks that a Document keeps its file open, as seen through the descriptor links in
 * /proc/self/fd, from construction or Open until Dispose or finalization releases it, that Dispose
 * may run twice, and that a missing file throws.
 */
namespace JournalThumb.Tests
{
   using System;
   using System.IO;
   using System.Linq;
   using System.Runtime.CompilerServices;
   using Xunit;

   public class DocumentTests
   {
      // The stand-in's document holds its file open until released
      static bool Held(string path) =>
         Directory.GetFiles("/proc/self/fd").Any(fd => new FileInfo(fd).LinkTarget == path);

      [Fact]
      public void ConstructorOpensAndDisposeReleasesOnce()
      {
         string path = Path.GetTempFileName();
         var document = new Document(path);
         Assert.True(Held(path));
         document.Dispose();
         Assert.False(Held(path));
         document.Dispose();
      }

      [Fact]
      public void OpenAfterEmptyConstructor()
      {
         string path = Path.GetTempFileName();
         using var document = new Document();
         document.Open(path);
         Assert.True(Held(path));
      }

      /// <summary>
      /// Without inlining, the new Document is referenced only inside this frame, so after return
      /// nothing roots it and the collector may finalize it.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static void Abandon(string path)
      {
         new Document(path);
         Assert.True(Held(path));
      }

      [Fact]
      public void DestructorReleases()
      {
         string path = Path.GetTempFileName();
         Abandon(path);
         // Collect queues the finalizer, and the wait lets its Dispose(false) release the file
         // before the check.
         GC.Collect();
         GC.WaitForPendingFinalizers();
         Assert.False(Held(path));
      }

      [Fact]
      public void MissingFileThrows()
      {
         Assert.Throws<FileNotFoundException>(() => new Document("missing.nb"));
      }
   }
}
