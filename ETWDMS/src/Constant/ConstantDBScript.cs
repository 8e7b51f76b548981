/*
 * Builds one block of SQLite text that creates a Presets table, a Records table and four indexes.
 * Every statement ends with a semicolon, so the whole string can run as a single script. Both
 * tables keep three spare VARCHAR(200) columns, Expand1 to Expand3.
 */
using System;
using System.Text;

namespace ETWDMS.Constant
{
    public class ConstantDBScript
    {
        /// <summary>
        /// A new StringBuilder is filled on each get, so every call returns the same text, freshly
        /// built.
        /// </summary>
        public static String SQLite_Create_Script 
        {
            get
            {
                StringBuilder script = new StringBuilder();
                script.AppendLine("CREATE TABLE [Presets](");
                // In SQLite, AUTOINCREMENT stops the IDs of deleted rows from being used again.
                script.AppendLine("[ID] INTEGER PRIMARY KEY ASC AUTOINCREMENT NOT NULL, ");
                // The brackets let the keyword Index serve as a column name.
                script.AppendLine("[Index] INT NOT NULL, ");
                script.AppendLine("[ScrewNum] INT NOT NULL DEFAULT 1,");
                script.AppendLine("[Direction] INT NOT NULL DEFAULT 0,");
                script.AppendLine("[Mode] INT NOT NULL DEFAULT 0,");
                // Presets stores its limits as DOUBLE with a default of 0, while Records stores
                // its angle limits and the measured angle as INT.
                script.AppendLine("[AngleLSL] DOUBLE DEFAULT 0,");
                script.AppendLine("[AngleUSL] DOUBLE DEFAULT 0,");
                script.AppendLine("[TorqueLSL] DOUBLE DEFAULT 0,");
                script.AppendLine("[TorqueUSL] DOUBLE DEFAULT 0,");
                script.AppendLine("[Expand1] VARCHAR(200), ");
                script.AppendLine("[Expand2] VARCHAR(200), ");
                script.AppendLine("[Expand3] VARCHAR(200));");
                script.AppendLine("CREATE TABLE[Records](");
                script.AppendLine("[ID] INTEGER PRIMARY KEY ASC AUTOINCREMENT NOT NULL, ");
                script.AppendLine("[Index] INT NOT NULL, ");
                script.AppendLine("[Mode] INT NOT NULL DEFAULT 0,");
                script.AppendLine("[Direction] INT NOT NULL DEFAULT 0,");
                // Datetime is the one required column in Records apart from ID, Index, Mode and
                // Direction; all the others may be NULL.
                script.AppendLine("[Datetime] DATETIME NOT NULL, ");
                script.AppendLine("[WorkPosition] INT, ");
                // Order is also an SQL keyword, so it needs the brackets as well.
                script.AppendLine("[Order] INT, ");
                script.AppendLine("[Repair] INT, ");
                script.AppendLine("[TorqueLSL] DOUBLE, ");
                script.AppendLine("[TorqueUSL] DOUBLE, ");
                script.AppendLine("[TorqueMeasured] DOUBLE, ");
                script.AppendLine("[AngleLSL] INT, ");
                script.AppendLine("[AngleUSL] INT, ");
                script.AppendLine("[AngleMeasured] INT, ");
                script.AppendLine("[TorqueUnit] INT, ");
                script.AppendLine("[Result] INT, ");
                script.AppendLine("[CalibratedTorqueMeasure] DOUBLE, ");
                script.AppendLine("[Expand1] VARCHAR(200), ");
                script.AppendLine("[Expand2] VARCHAR(200), ");
                script.AppendLine("[Expand3] VARCHAR(200));");
                script.AppendLine("CREATE INDEX[Presets_ID] ON[Presets] ([ID] ASC);");
                // The indexes on Index cover lookups by that column in both tables.
                script.AppendLine("CREATE INDEX[Presets_Index] ON[Presets] ([Index]);");
                script.AppendLine("CREATE INDEX[Records_ID] ON[Records] ([ID] ASC);");
                script.AppendLine("CREATE INDEX[Records_Index] ON[Records] ([Index]);");
                return script.ToString();
            }
        }
    }
}
