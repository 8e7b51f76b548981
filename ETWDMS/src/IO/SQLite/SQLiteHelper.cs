/*
 * Stores device records and per-device export times in one SQLite file and reads them back. Each
 * public method opens its own connection through OpenConnection, builds parameterized SQL with
 * CreateCommand and AddParameter, and disposes the connection when it returns, so calls share no
 * connection state. The first call that finds no database file creates the full schema,
 * ExportTimes included, before its own query runs. Records and export times are matched to a
 * device by ETWDeviceInfo.ToString(), so two infos that give the same string share one history and
 * one export time.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using ETWDMS.Configs;
using ETWDMS.Constant;
using ETWDMS.Entities.ETWParameter;

namespace ETWDMS.IO.SQLite
{
    /// <summary>
    /// The SQLite part of the record history: one database under AppConfig.HistoryDirectory,
    /// created with ConstantDBScript.SQLite_Create_Script, reached through the provider that
    /// App.config registers under ConstantCommon.DataProviderNames. Records keep their device
    /// (ETWDeviceInfo.ToString()) in Expand1; export times are kept in a table of their own.
    /// </summary>
    public class SQLiteHelper
    {
        public static readonly string DatabaseFileName = "History.db";

        /// <summary>
        /// Device is the primary key, so the table holds at most one row per device, and
        /// SetLastExportTime's INSERT OR REPLACE overwrites that row instead of adding another.
        /// </summary>
        private static readonly string CreateExportTimesScript =
            "CREATE TABLE [ExportTimes]([Device] VARCHAR(200) PRIMARY KEY NOT NULL, [Datetime] DATETIME NOT NULL);";
        /// <summary>
        /// Both the SELECT in LoadRecords and the INSERT in InsertRecords use this list.
        /// LoadRecords also reads the values back by these names, so renaming a column means
        /// changing it here and in both methods. The brackets quote names such as Index and Order
        /// that are SQL keywords.
        /// </summary>
        private static readonly string RecordColumns =
            "[Index], [Mode], [Direction], [Datetime], [WorkPosition], [Order], [Repair], [TorqueLSL], [TorqueUSL], [TorqueMeasured], "
            + "[AngleLSL], [AngleUSL], [AngleMeasured], [TorqueUnit], [Result], [CalibratedTorqueMeasure]";

        /// <summary>
        /// Returns the device's records ordered by the ID column, or an empty list when it has
        /// none. Integer and enum columns go through Convert, which accepts whichever numeric type
        /// the provider returns. Enum values are cast from the stored numbers without any range
        /// check.
        /// </summary>
        public static List<ETWRecord> LoadRecords(ETWDeviceInfo info)
        {
            var records = new List<ETWRecord>();
            using (var connection = OpenConnection())
            using (var command = CreateCommand(connection, $"SELECT {RecordColumns} FROM [Records] WHERE [Expand1] = @Device ORDER BY [ID];"))
            {
                AddParameter(command, "@Device", info.ToString());
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        records.Add(new ETWRecord()
                        {
                            Index = Convert.ToInt32(reader["Index"]),
                            Mode = (ConstantETWMode.ETWMode)Convert.ToInt32(reader["Mode"]),
                            Direction = (ConstantClockwise.Direction)Convert.ToInt32(reader["Direction"]),
                            Datetime = reader.GetDateTime(reader.GetOrdinal("Datetime")),
                            WorkPosition = Convert.ToInt32(reader["WorkPosition"]),
                            Order = Convert.ToInt32(reader["Order"]),
                            Repair = Convert.ToInt32(reader["Repair"]),
                            TorqueLSL = Convert.ToDouble(reader["TorqueLSL"]),
                            TorqueUSL = Convert.ToDouble(reader["TorqueUSL"]),
                            TorqueMeasured = Convert.ToDouble(reader["TorqueMeasured"]),
                            AngleLSL = Convert.ToInt32(reader["AngleLSL"]),
                            AngleUSL = Convert.ToInt32(reader["AngleUSL"]),
                            AngleMeasured = Convert.ToInt32(reader["AngleMeasured"]),
                            TorqueUnit = (ConstantUnit.TorqueUnit)Convert.ToInt32(reader["TorqueUnit"]),
                            Result = (ConstantResult.Result)Convert.ToInt32(reader["Result"]),
                            CalibratedTorqueMeasure = Convert.ToDouble(reader["CalibratedTorqueMeasure"])
                        });
                    }
                }
            }
            return records;
        }

        public static void InsertRecords(List<ETWRecord> records, ETWDeviceInfo info)
        {
            // The transaction groups every insert into one commit. If any insert throws, Commit is
            // not reached and disposing the uncommitted transaction rolls back the rows already
            // inserted. An empty list commits nothing.
            using (var connection = OpenConnection())
            using (var transaction = connection.BeginTransaction())
            {
                foreach (var r in records)
                {
                    using (var command = CreateCommand(connection, $"INSERT INTO [Records] ({RecordColumns}, [Expand1]) VALUES (@Index, @Mode, @Direction, "
                        + "@Datetime, @WorkPosition, @Order, @Repair, @TorqueLSL, @TorqueUSL, @TorqueMeasured, @AngleLSL, @AngleUSL, "
                        + "@AngleMeasured, @TorqueUnit, @Result, @CalibratedTorqueMeasure, @Device);"))
                    {
                        // Attaching each command to the open transaction makes its insert part of
                        // the single commit below.
                        command.Transaction = transaction;
                        AddParameter(command, "@Index", r.Index);
                        AddParameter(command, "@Mode", (int)r.Mode);
                        AddParameter(command, "@Direction", (int)r.Direction);
                        AddParameter(command, "@Datetime", r.Datetime);
                        AddParameter(command, "@WorkPosition", r.WorkPosition);
                        AddParameter(command, "@Order", r.Order);
                        AddParameter(command, "@Repair", r.Repair);
                        AddParameter(command, "@TorqueLSL", r.TorqueLSL);
                        AddParameter(command, "@TorqueUSL", r.TorqueUSL);
                        AddParameter(command, "@TorqueMeasured", r.TorqueMeasured);
                        AddParameter(command, "@AngleLSL", r.AngleLSL);
                        AddParameter(command, "@AngleUSL", r.AngleUSL);
                        AddParameter(command, "@AngleMeasured", r.AngleMeasured);
                        AddParameter(command, "@TorqueUnit", (int)r.TorqueUnit);
                        AddParameter(command, "@Result", (int)r.Result);
                        AddParameter(command, "@CalibratedTorqueMeasure", r.CalibratedTorqueMeasure);
                        // Stores the device key in Expand1, the column LoadRecords filters on.
                        AddParameter(command, "@Device", info.ToString());
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// MinValue when the device was never exported.
        /// </summary>
        public static DateTime GetLastExportTime(ETWDeviceInfo info)
        {
            using (var connection = OpenConnection())
            using (var command = CreateCommand(connection, "SELECT [Datetime] FROM [ExportTimes] WHERE [Device] = @Device;"))
            {
                AddParameter(command, "@Device", info.ToString());
                using (var reader = command.ExecuteReader())
                {
                    // Only the first row is read. The primary key on Device allows no more than
                    // one row in any case.
                    return reader.Read() ? reader.GetDateTime(0) : DateTime.MinValue;
                }
            }
        }

        public static void SetLastExportTime(ETWDeviceInfo info, DateTime datetime)
        {
            using (var connection = OpenConnection())
            using (var command = CreateCommand(connection, "INSERT OR REPLACE INTO [ExportTimes] ([Device], [Datetime]) VALUES (@Device, @Datetime);"))
            {
                AddParameter(command, "@Device", info.ToString());
                AddParameter(command, "@Datetime", datetime);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The schema is created when the database file does not exist yet, since the create
        /// script may run only once.
        /// </summary>
        private static DbConnection OpenConnection()
        {
            // Creates the history folder if it is missing. SQLite can create the database file but
            // not the folder that holds it.
            Directory.CreateDirectory(AppConfig.HistoryDirectory);
            var path = Path.Combine(AppConfig.HistoryDirectory, DatabaseFileName);
            // The file must be checked before Open, because opening a missing SQLite file creates
            // it empty, and afterwards isNew would always be false.
            bool isNew = !File.Exists(path);
            // The provider name is picked by using DataStorageMode's numeric value as an index
            // into DataProviderNames.
            var factory = DbProviderFactories.GetFactory(ConstantCommon.DataProviderNames[(int)AppConfig.DataStorageMode]);
            var connection = factory.CreateConnection();
            connection.ConnectionString = $"Data Source={path}";
            connection.Open();
            if (isNew)
            {
                // Both create scripts run as one command, so the records schema and ExportTimes
                // are created together on the first open.
                using (var command = CreateCommand(connection, ConstantDBScript.SQLite_Create_Script + CreateExportTimesScript))
                {
                    command.ExecuteNonQuery();
                }
            }
            return connection;
        }

        private static DbCommand CreateCommand(DbConnection connection, string sql)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
