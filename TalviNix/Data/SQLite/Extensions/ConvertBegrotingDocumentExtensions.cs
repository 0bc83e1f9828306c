/*
 * Keeps a keyed collection of stored documents in step with in-memory documents, and turns stored
 * documents back into files. The update first drops stored entries whose names no longer appear
 * among the non-deleted items. It then adds entries for new names and reloads content from disk
 * for every item except unchanged ones with status Origineel. The conversion writes the stored
 * bytes into a folder and returns an item that points at that file.
 */
using TalviNix.BL;
using TalviNix.Data.SQLite.Models;
using static TalviNix.Data.SQLite.Models.Begroting;
using BegrotingDocument = TalviNix.BL.BegrotingDocument;
using Brink = TalviNix.BL.Brink;

namespace TalviNix.Data.SQLite.Extensions;

internal static class ConvertBegrotingDocumentExtensions
{
    internal static void UpdateBegrotingsDocumenten(this BegrotingDocumentCollection begrotingDocumenten,
        ICollection<BegrotingDocument> blBegrotingDocumenten)
    {
        // Both sides are matched by Naam, and items with status Verwijderd are left out, so their
        // stored entries are among the keys removed here.
        begrotingDocumenten.FindMissingKeys(
                blBegrotingDocumenten.Where(bd => bd.Status != Brink.BewaarItemMutatieStatus.Verwijderd),
                bl => bl.Naam,
                ef => ef.Naam)
            .ForEach(key => begrotingDocumenten.Remove(key));

        foreach (var blBegrotingDocument in
                 blBegrotingDocumenten.Where(bd => bd.Status != Brink.BewaarItemMutatieStatus.Verwijderd))
        {
            // A name that is not stored yet gets a new entry. An existing entry with status
            // Origineel is skipped, so its file is not read again.
            if (!begrotingDocumenten.TryGetValue(blBegrotingDocument.Naam, out var begrotingDocument))
            {
                begrotingDocument = new Models.BegrotingDocument
                {
                    Naam = blBegrotingDocument.Naam
                };
                begrotingDocumenten.Add(begrotingDocument);
            }
            else if (blBegrotingDocument.Status == Brink.BewaarItemMutatieStatus.Origineel)
            {
                continue;
            }

            begrotingDocument.UpdateBegrotingDocument(blBegrotingDocument);
        }
    }

    private static void UpdateBegrotingDocument(this Models.BegrotingDocument begrotingDocument, BegrotingDocument blBegrotingDocument)
    {
        var documentName = blBegrotingDocument.BewaarLocatie;
        var tempFile = false;
        // Opening and closing the file tests whether it can be read. On an IOException, the file
        // is copied to a "-temp" sibling and the copy is read instead.
        try
        {
            var test = File.OpenRead(documentName);
            test.Dispose();
        }
        catch (IOException _)
        {
            documentName = $"{documentName}-temp";
            File.Copy(blBegrotingDocument.BewaarLocatie, documentName);
            tempFile = true;
        }

        using (var stream = File.OpenRead(documentName))
        {
            using var memoryStream = new MemoryStream();
            stream.CopyTo(memoryStream);
            begrotingDocument.Naam = blBegrotingDocument.Naam;
            begrotingDocument.Content = memoryStream.ToArray();
        }

        // The temporary copy is deleted only after the using block has closed its stream.
        if (tempFile)
            File.Delete(documentName);
    }

    internal static BegrotingDocument ConvertToBegrotingDocument(this Models.BegrotingDocument begrotingDocument, string tempDocumentsFolder)
    {
        // Naam becomes the file name inside tempDocumentsFolder, so the edit and save locations
        // are the same path.
        var bewaarlocatie = Path.Combine(tempDocumentsFolder, begrotingDocument.Naam);

        var blBegrotingDocument = new BegrotingDocument
        {
            Naam = begrotingDocument.Naam,
            Status = Brink.BewaarItemMutatieStatus.Origineel,
            GewijzigdOp = null,
            BewerkLocatie = bewaarlocatie,
            BewaarLocatie = bewaarlocatie
        };

        // WriteAllBytes replaces any existing file with that name.
        File.WriteAllBytes(bewaarlocatie, begrotingDocument.Content);

        return blBegrotingDocument;
    }
}
