using System.Collections;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Update;
using Microsoft.EntityFrameworkCore.Update.Internal;

#pragma warning disable EF1001 // ModificationCommandComparer is the order EF Core 3.1 writes a table's rows in

namespace TalviNix.Data.SQLite;

/// <summary>
/// EF Core 3.1 writes the new rows of one table in no particular order; the newer EF Core the
/// layer was written for writes them in the order they were added. Rows whose order the files
/// keep only in their generated key (the columns of a measurement-sheet model) then came back in
/// another order. New rows of one table are written in the order of their keys; a generated key
/// is a temporary value until it is written, and those count up in the order the rows were added.
/// </summary>
public class InsertOrderModificationCommandComparer : ModificationCommandComparer
{
    public override int Compare(ModificationCommand x, ModificationCommand y)
    {
        int result = base.Compare(x, y);
        if (result != 0 || x.EntityState != EntityState.Added || y.EntityState != EntityState.Added
            || x.Entries.Count == 0 || y.Entries.Count == 0 || x.Entries[0].EntityType != y.Entries[0].EntityType)
        {
            return result;
        }

        var sleutel = x.Entries[0].EntityType.FindPrimaryKey();
        if (sleutel == null)
        {
            return result;
        }

        foreach (var eigenschap in sleutel.Properties)
        {
            result = Comparer.Default.Compare(x.Entries[0].GetCurrentValue(eigenschap), y.Entries[0].GetCurrentValue(eigenschap));
            if (result != 0)
            {
                return result;
            }
        }

        return result;
    }
}
