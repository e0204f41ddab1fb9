/*
 * Opens each command-line file as a Document, disposing it before the next.
 */
#:project src/JournalThumb.csproj
using JournalThumb;

foreach (string name in args)
{
   using var document = new Document(name);
   Console.WriteLine($"opened {name}");
}
