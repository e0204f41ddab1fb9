/* Stand-in for ole32.dll's CoCreateInstance and the NB document COM server, where there
   is no COM. Its document holds the loaded file open until Release. */
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { void **vtbl; FILE *file; } NbDocument;

static unsigned Release(NbDocument *doc)
{
   if (doc->file) fclose(doc->file);
   free(doc);
   return 0;
}

static int Load(NbDocument *doc, const unsigned short *filename)
{
   char path[4096], *in = (char *)filename, *out = path;
   size_t inleft = 0, outleft = sizeof path - 1;
   while (filename[inleft / 2]) inleft += 2;
   iconv_t utf8 = iconv_open("UTF-8", "UTF-16LE");
   iconv(utf8, &in, &inleft, &out, &outleft);
   iconv_close(utf8);
   *out = 0;
   doc->file = fopen(path, "rb");
   return doc->file ? 0 : (int)0x80070002;
}

static void *table[] = { NULL, NULL, (void *)Release, (void *)Load };

int CoCreateInstance(const void *clsid, void *outer, unsigned context, const void *iid, void **ppv)
{
   if (memcmp(clsid, "NbDocument CLSID", 16)) return (int)0x80040154;
   if (memcmp(iid, "INbDocumentIface", 16)) return (int)0x80004002;
   NbDocument *doc = calloc(1, sizeof *doc);
   doc->vtbl = table;
   *ppv = doc;
   return 0;
}
