/*
 * Stores report definitions in nine SQL Server tables and reads them back. InitializeDataBase
 * creates any table that is absent, in foreign-key order, and adds the columns that older
 * databases lack. It then runs the .sql scripts when any required scalar function is absent; these
 * schema steps share one cached SqlCommand held in _command. Saving deletes the report with the
 * same zone and name, inserts the report row, then writes the params, style, style objects, title
 * groups, table row and field tree, each on its own connection. Loading joins report, params and
 * table on their shared Id, then rebuilds the field tree with each field's filters and formulas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using BRIRARIA.ReportGenerator.Data.BussinessObjects;
using BRIRARIA.ReportGenerator.Data.BussinessObjectsInterfaces;
using BRIRARIA.ReportGenerator.Data.Helper;
using static BRIRARIA.ReportGenerator.Data.Helper.Enums;

namespace BRIRARIA.ReportGenerator.WinKart
{
    /// <summary>
    /// Stores report definitions in SQL Server tables, creates or upgrades those tables, and loads,
    /// lists and deletes saved reports. It is exported through MEF as IRepGenPersistanceProvider.
    /// </summary>
    [Serializable]
    [Export(typeof(IRepGenPersistanceProvider))]
    public class RepGenPersistanceProvider : IRepGenPersistanceProvider
    {
        /// <summary>
        /// Holds the one SqlCommand, with its open connection, that the schema setup, LoadReport
        /// and ExecuteQuery share through the Command property. Parameters and CommandText set by
        /// one caller stay on it for the next. That is why several methods clear parameters or
        /// discard the command when they finish.
        /// </summary>
        private SqlCommand _command;

        /// <summary>
        /// MEF uses this constructor. ConnectionString must be set before any database call.
        /// </summary>
        [ImportingConstructor]
        public RepGenPersistanceProvider()
        { }
        /// <summary>
        /// Used when the provider is created directly instead of through MEF. The string is kept as
        /// is. Every connection this class opens, cached or per call, is built from
        /// ConnectionString at the moment it is opened.
        /// </summary>
        public RepGenPersistanceProvider(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The command and its open connection are created on first use and reused until the
        /// property is set to null. If the connection cannot be opened, this returns null, so any
        /// caller that uses it directly will then throw.
        /// </summary>
        protected SqlCommand Command
        {
            get
            {
                // A cached command comes back exactly as the last user left it, with its
                // CommandText, CommandType and Parameters. Each user therefore sets the text
                // itself and, where it adds parameters, clears them first or drops the command
                // afterwards.
                if (_command != null) return _command;
                // ConnectionString is read here, when the command is built. Changing the property
                // afterwards does not affect a command that is already cached until Command is set
                // to null.
                var sqlConnection = new SqlConnection(ConnectionString);
                try
                {
                    sqlConnection.Open();
                }
                catch (Exception)
                {
                    // _command stays null after a failed open, so the next access to Command tries
                    // to open a connection again instead of caching the failure.
                    return null;
                }

                // The empty command text is a placeholder, and the callers shown assign
                // CommandText before they execute. The assignment inside the return stores the new
                // command, so later accesses reuse the same open connection.
                return _command = new SqlCommand("", sqlConnection);
            }
            set
            {
                // The old connection is closed only when a different value replaces the cached
                // command, so assigning the cached command to itself keeps its connection open.
                // Only the connection is closed here; the command object is simply released.
                if (_command != null && _command != value && _command.Connection != null) _command.Connection.Close();
                _command = value;
            }
        }

        /// <summary>
        /// isWithReportId chooses whether reportId is matched against the stable ReportId or the
        /// row Id. If no row matches, zoneId stays -1 and the name stays empty, and the load below
        /// returns null.
        /// </summary>
        public RepGenReport LoadReport(long reportId, bool isWithReportId = false)
        {
            try
            {
                // The parameter array feeds the loop below, which adds each parameter to the
                // shared command. BigInt matches both the Id identity column and the ReportId
                // column, so the same parameter serves either lookup.
                var sqlParameters = new SqlParameter[1];
                sqlParameters[0] = new SqlParameter("@reportID", SqlDbType.BigInt) { Value = reportId };
                // The first use of Command in this method opens the cached connection if none is
                // cached. The later uses in this method reuse that same command and connection.
                Command.CommandType = CommandType.Text;
                // The inner join means a report row without a matching ReportParams row is not
                // found. The method then returns null, as it does for an unknown id.
                Command.CommandText = "select r.ZoneId,rp.Name from ReportGeneratorReport r " +
                                      "inner join ReportParams rp on rp.id = r.id " +
                                      (isWithReportId ? " Where r.ReportId = @reportID " : " Where r.Id = @reportID ");
                foreach (var parameter in sqlParameters)
                    Command.Parameters.Add(parameter);
                // -1 for zoneId and an empty name are the not-found values handed to the
                // zone-and-name lookup below when no row is read.
                var zoneId = -1L;
                var reportName = string.Empty;

                using (var reader = Command.ExecuteReader())
                {
                    // Each matching row overwrites the two locals, so if more than one row
                    // matched, the values from the last row read are the ones used.
                    while (reader.Read())
                    {
                        // ZoneId is a NOT NULL bigint column, so the boxed value unboxes directly
                        // to long without a conversion.
                        zoneId = (long)reader["ZoneId"];
                        reportName = reader["Name"].ToString();
                    }
                    // The full report is loaded again by zone and name on separate connections, so
                    // it can run while this reader is still open. The id passed in is not used
                    // past this point, so the result is whichever report has that name in that
                    // zone.
                    return LoadReportFromDbWithZoneIdAndName(zoneId, reportName);
                }
            }
            catch (Exception ex)
            {
                // Only the message is carried over. The new exception has no inner exception, so
                // the original exception type and stack trace do not reach the caller.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Clearing the cached command makes the next call open a new connection. Otherwise
                // the @reportID parameter added above would still be on the command the next time.
                Command = null;
            }
        }

        /// <summary>
        /// Hands off to LoadReportNameListFromDb. The names come back sorted by the query's order
        /// by rp.Name.
        /// </summary>
        public List<string> LoadReportNameList(long zoneId)
        {
            return LoadReportNameListFromDb(zoneId);
        }

        /// <summary>
        /// Unlike LoadReport, this path does not use the cached Command. Each query opens and
        /// closes its own connection. The result is null when no report has this name in the zone
        /// or when the connection cannot be opened.
        /// </summary>
        public RepGenReport LoadReportWithNameAndZoneId(string reportName, long zoneId)
        {
            return LoadReportFromDbWithZoneIdAndName(zoneId, reportName);
        }

        /// <summary>
        /// ConnectionString must already be set. Neither step clears the cached Command, so its
        /// connection stays open after this returns. It stays open until a later call such as
        /// SaveReport, LoadReport or ExecuteQuery sets Command to null.
        /// </summary>
        public void InitializeDataBase()
        {
            CreateReportGeneratotrsTables();
            // The tables are created before the functions are looked for. Both steps share the
            // cached Command.
            LoadSqlFunctionFromFolder();
        }

        public void SaveReport(RepGenReport report)
        {
            try
            {
                // The insert methods build their own connections and do not use the cached
                // command.
                InsertToReportGeneratorReport(report);   
            }
            catch (Exception ex)
            {
                // As in LoadReport, only the message survives. The original exception is not
                // attached as an inner exception.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Setting Command to null closes the connection of any command still cached, for
                // example one left open by InitializeDataBase. It does not open a new connection.
                Command = null;
            }
        }

        /// <summary>
        /// The ReportId that the helper returns is discarded here. If the connection cannot be
        /// opened, the helper returns without deleting anything, and no error reaches the caller.
        /// </summary>
        public void DeleteReport(string reportName, long zoneId)
        {
            DeleteReportWithZoneIdAndName(zoneId, reportName);
        }

        /// <summary>
        /// Runs whatever text it is given on the cached command. The command is always cleared
        /// afterwards, so the next call opens a new connection.
        /// </summary>
        public DataTable ExecuteQuery(string query, string param = "")
        {
            try
            {
                // The first use of Command opens a connection if none is cached. CommandType and
                // any parameters left by an earlier caller are used as they stand.
                Command.CommandText = query;
                var dataTable = new DataTable();
                // DataTable.Load reads the rows into memory before the reader is disposed. The
                // returned table therefore stays usable after the command and its connection are
                // released in finally.
                using (var reader = Command.ExecuteReader())
                {
                    dataTable.Load(reader);
                }
                // The table is handed back after the finally block has cleared the cached command
                // and closed its connection.
                return dataTable;
            }
            finally { Command = null; }

        }

        /// <summary>
        /// Read by the Command getter and by each private method that opens its own SqlConnection.
        /// It has to be set before the first database call.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// With isWithReportId the dictionary is keyed by the stable ReportId values. Otherwise it
        /// is keyed by row Ids, and a report gets a new row Id each time it is saved again.
        /// </summary>
        public Dictionary<long, string> LoadReportsList(long zoneId, bool isWithReportId = false)
        {
            return LoadReportsFromDb(zoneId, isWithReportId);
        }

        #region Create Database

        /// <summary>
        /// The scripts are read from the DordenoSqlFunction folder under the install path. Nothing
        /// runs if that path is empty.
        /// </summary>
        private void LoadSqlFunctionFromFolder()
        {
            // The scripts run only when at least one of the ten functions is missing. In that case
            // every .sql file in the folder is run.
            if (FoundAllSqlFunction()) return;
            // The empty string is passed to GetInstallPath as is. The result is only checked for
            // null or empty below.
            var path = ExtensionsMethod.GetInstallPath("");
            if (string.IsNullOrEmpty(path)) return;
            // The folder name is joined with a hard-coded backslash. Directory.GetFiles sits
            // outside the per-file try, so an exception from it, such as when the folder does not
            // exist, propagates out of InitializeDataBase.
            path += "\\DordenoSqlFunction";
            // Lower-casing the path makes the extension test case-insensitive, so a file named
            // Func.SQL is included. The files run in the order GetFiles returns them, and that
            // order is not sorted here.
            foreach (var file in Directory.GetFiles(path).Where(x => x.ToLower().EndsWith(".sql")))
            {
                // A failing file is skipped without stopping the rest. For example, a CREATE for a
                // function that already exists fails, but the other files still run.
                try
                {
                    // The whole file is read into one string before it is split into batches.
                    var txtQuery = File.ReadAllText(file);
                    CreateSqlFunction(txtQuery);
                }
                catch (Exception)
                {
                }
            }
        }

        private void CreateSqlFunction(string sqlQuery)
        {
            // A CREATE FUNCTION has to be the first statement in its batch, and ExecuteNonQuery
            // does not accept the GO batch separator. Each file is therefore split on this marker,
            // and each piece runs as its own batch. Empty pieces are dropped.
            var commandsList = sqlQuery.Split(new[] { "SplitCommandFromHere" }, StringSplitOptions.RemoveEmptyEntries);
            // Example: the text A SplitCommandFromHere B runs as two batches, A and then B. Text
            // that ends with the marker yields no trailing empty batch, because empty entries are
            // removed.
            foreach (var query in commandsList)
            {
                // This uses the field directly and relies on Command already being set up by the
                // function checks that run first. Parameters left over from those checks are
                // cleared because the script text declares none.
                _command.Parameters.Clear();
                _command.CommandText = query;
                // Command returns the same cached object that was just set up through _command.
                // The batch therefore runs on the connection opened during the function checks.
                Command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first function that is not found. A fresh database
        /// costs one lookup before the scripts run, while a database that has all ten functions
        /// costs ten lookups.
        /// </summary>
        private bool FoundAllSqlFunction()
        {
            return
                FoundSqlFunction("DaysOfMonth") &&
                FoundSqlFunction("DaysOfMonths") &&
                FoundSqlFunction("DaysToDate") &&
                FoundSqlFunction("DaysToMonth") &&
                FoundSqlFunction("IsDateValid") &&
                FoundSqlFunction("IsLeapYear") &&
                FoundSqlFunction("LeapMonth") &&
                FoundSqlFunction("ToGregorian") &&
                FoundSqlFunction("persian_jdn") &&
                FoundSqlFunction("Fix");
        }

        private bool FoundSqlFunction(string paramValue)
        {
            // Clearing first stops repeated calls from adding a second @FunctionName to the shared
            // command. A second declaration of the same parameter name would make SQL Server
            // reject the query.
            Command.Parameters.Clear();
            Command.CommandType = CommandType.Text;
            // Type 'FN' matches scalar functions only. A table-valued function with one of these
            // names would count as missing.
            Command.CommandText = "select [name] from sysobjects where type = 'FN' and [name] = @FunctionName";
            // Size 50 covers the names being checked. The comparison with sysobjects.name follows
            // the database collation.
            var sqlParameter = new SqlParameter("@FunctionName", SqlDbType.NVarChar, 50);
            sqlParameter.Value = paramValue;
            Command.Parameters.Add(sqlParameter);
            // Disposing the reader before the next command matters. Without multiple active result
            // sets, the shared connection can hold only one open reader at a time.
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    // Returning from inside the using block still disposes the reader before the
                    // method exits.
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// The order matters because each table's foreign keys need their referenced table to
        /// exist. Report comes first. Table and Params reference Report, Style references Params,
        /// StyleObjects references Style, and ColumnTitleGroup references Params. Field references
        /// Table, and Filter and CalcFieldFormula reference Field.
        /// </summary>
        private void CreateReportGeneratotrsTables()
        {
            // Each Create method first checks sysobjects for its table. Running this against an
            // existing database therefore creates nothing and only applies the column upgrades in
            // the Report, Field and Params methods.
            CreateReportGeneratorReportTable();
            CreateReportGeneratorTableTable();
            CreateReportParamsTable();
            CreateReportGeneratorReportStyleTable();
            CreateReportGeneratorReportStyleObjectsTable();
            CreateRepGenColumnTitleGroupTable();
            CreateReportGeneratorFieldTable();
            CreateReportGeneratorFilterTable();
            CreateReportGeneratorCalcFieldFormulaTable();

        }


        /// <summary>
        /// The table name is matched against sysobjects without checking the object type.
        /// Parameters are cleared afterwards so the next query on the shared Command runs without
        /// them.
        /// </summary>
        private bool ExistsFieldInDatabase(string tableName, string fieldName)
        {
            // Clears parameters left by an earlier query, such as @FunctionName or a previous
            // call's @TableName, before this query adds its own.
            Command.Parameters.Clear();
            Command.CommandType = CommandType.Text;
            // The left join combined with a condition on f.[name] behaves like an inner join. A
            // table that does not exist and a column that does not exist both yield no rows, so
            // the method returns false.
            Command.CommandText =
                "select f.[name] from dbo.sysobjects t left outer join dbo.syscolumns f on t.[id] = f.[id] where t.[name] = @TableName and f.[name] = @FieldName ";
            // A null name is sent as DBNull. Under the default ANSI_NULLS setting a comparison
            // with NULL is not true, so the method then returns false.
            Command.Parameters.Add(new SqlParameter("@TableName", SqlDbType.NVarChar, 128) { Value = (object)tableName ?? DBNull.Value });
            Command.Parameters.Add(new SqlParameter("@FieldName", SqlDbType.NVarChar, 128) { Value = (object)fieldName ?? DBNull.Value });
            // ret stays false unless the reader has at least one row.
            var ret = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    ret = true;
                }
            }
            // The CreateXTable methods set CommandText without clearing parameters. They depend on
            // this clear.
            Command.Parameters.Clear();
            return ret;
        }
        /// <summary>
        /// Creates the formula table, with its key to ReportGeneratorField, when it does not exist.
        /// There is no upgrade branch, so an existing table is left exactly as it is.
        /// </summary>
        private void CreateReportGeneratorCalcFieldFormulaTable()
        {
            Command.CommandType = CommandType.Text;
            // Type 'U' limits the match to user tables, so a view or other object with this name
            // does not count as the table existing.
            Command.CommandText = "select [name] from sysobjects where type = 'U' and [name] = 'ReportGeneratorCalcFieldFormula'";

            // b ends up true when the table already exists, which skips the whole CREATE block.
            var b = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // FieldId is the only link to the owning field. ConstantOrOperatorValue is
                // nvarchar(max), the one unbounded text column in this table.
                Command.CommandText =
                    "CREATE TABLE [dbo].[ReportGeneratorCalcFieldFormula]( " +
                        "[Id] [bigint] IDENTITY(1,1) NOT NULL, " +
                        "[FieldId] [bigint] NOT NULL, " +
                        "[Alias] [nvarchar](500) NULL, " +
                        "[FieldName] [nvarchar](300) NULL, " +
                        "[FormulObjectType] [int] NOT NULL, " +
                        "[AggregateFunctionType] [int] NOT NULL, " +
                        "[ConstantOrOperatorValue] [nvarchar](max) NULL, " +
                        "[PersistOn] [datetime2](7) NOT NULL, " +
                        "[PersistBy] [bigint] NOT NULL, " +
                        "[Description] [nvarchar](500) NULL, " +
                     "CONSTRAINT [PK_dbo.ReportGeneratorCalcFieldFormula] PRIMARY KEY CLUSTERED " +
                    "( " +
                        "[Id] ASC " +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                    ") ON [PRIMARY]";
                Command.ExecuteNonQuery();

                // WITH CHECK validates existing rows, and the new table has none. ON DELETE
                // CASCADE removes a field's formulas when the field row is deleted.
                Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorCalcFieldFormula]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ReportGeneratorCalcFieldFormula_dbo.ReportGeneratorField_FieldId] FOREIGN KEY([FieldId]) " +
                    "REFERENCES [dbo].[ReportGeneratorField] ([Id]) " +
                    "ON DELETE CASCADE";
                Command.ExecuteNonQuery();

                // Enables the constraint, so later inserts and updates are checked against
                // ReportGeneratorField.
                Command.CommandText =
                    "ALTER TABLE [dbo].[ReportGeneratorCalcFieldFormula] CHECK CONSTRAINT [FK_dbo.ReportGeneratorCalcFieldFormula_dbo.ReportGeneratorField_FieldId]";
                Command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates the field table with its two keys. On an existing table it instead adds the
        /// three columns that older databases lack.
        /// </summary>
        private void CreateReportGeneratorFieldTable()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select [name] from sysobjects where type = 'U' and [name] = 'ReportGeneratorField'";

            var b = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // ParentId is the one nullable key column, and NULL marks a top-level field. Width
                // is tinyint, so it holds 0 to 255, and the loader unboxes it to byte.
                // ColumnTextAlignmentType and ValueTextAlignmentType have no default here, so each
                // insert has to supply them, as InsertToReportGeneratorField does.
                Command.CommandText =
                    "CREATE TABLE [dbo].[ReportGeneratorField](" +
                        "[Id] [bigint] IDENTITY(1,1) NOT NULL, " +
                        "[ParentId] [bigint] NULL, " +
                        "[TableId] [bigint] NOT NULL, " +
                        "[Name] [nvarchar](200) NULL, " +
                        "[Alias] [nvarchar](200) NULL, " +
                        "[IsSelectedField] [bit] NOT NULL, " +
                        "[StrDataType] [nvarchar](500) NULL, " +
                        "[IsSortable] [bit] NOT NULL, " +
                        "[SortOrder] [int] NOT NULL, " +
                        "[IsGroupByField] [bit] NOT NULL, " +
                        "[PositionOrder] [int] NOT NULL, " +
                        "[FieldFormatType] [int] NOT NULL, " +
                        "[MinLength] [int] NOT NULL, " +
                        "[AggregateFunctionType] [int] NOT NULL, " +
                        "[RepGenFormulFieldType] [int] NOT NULL, " +
                        "[TableName] [nvarchar](200) NULL, " +
                        "[EntityFullName] [nvarchar](200) NULL, " +
                        "[AliasByUser] [nvarchar](500) NULL, " +
                        "[DayLength] [int] NOT NULL, " +
                        "[PersistOn] [datetime2](7) NOT NULL, " +
                        "[PersistBy] [bigint] NOT NULL, " +
                        "[Description] [nvarchar](500) NULL, " +
                        "[SortType] [int] NOT NULL, " +
                        "[TitleAngle] [int] NOT NULL, " +
                        "[TitleGroupIndex] [int] NOT NULL, " +
                        "[Width] [tinyint] NOT NULL, " +
                        "[IsPrintTitleInGroupHeader] [bit] NOT NULL DEFAULT ((0))," +
                        "[ColumnTextAlignmentType] [int] NOT NULL," +
                        "[ValueTextAlignmentType] [int] NOT NULL, " +
                     "CONSTRAINT [PK_dbo.ReportGeneratorField] PRIMARY KEY CLUSTERED " +
                    "( " +
                        "[Id] ASC " +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                    ") ON [PRIMARY]";
                Command.ExecuteNonQuery();

                // The self-reference has no cascade. Child fields are removed through the TableId
                // cascade when the report is deleted.
                Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorField]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ReportGeneratorField_dbo.ReportGeneratorField_ParentId] FOREIGN KEY([ParentId]) " +
                    "REFERENCES [dbo].[ReportGeneratorField] ([Id])";
                Command.ExecuteNonQuery();
                Command.CommandText = " ALTER TABLE [dbo].[ReportGeneratorField] CHECK CONSTRAINT [FK_dbo.ReportGeneratorField_dbo.ReportGeneratorField_ParentId]";
                Command.ExecuteNonQuery();

                // Together with the report-to-table cascade, deleting a report row removes its
                // table row, then its fields, and through the field keys their filters and
                // formulas.
                Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorField]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ReportGeneratorField_dbo.ReportGeneratorTable_TableId] FOREIGN KEY([TableId]) " +
                    "REFERENCES [dbo].[ReportGeneratorTable] ([Id]) " +
                    "ON DELETE CASCADE";
                Command.ExecuteNonQuery();
                Command.CommandText =
                    "ALTER TABLE [dbo].[ReportGeneratorField] CHECK CONSTRAINT [FK_dbo.ReportGeneratorField_dbo.ReportGeneratorTable_TableId] ";
                Command.ExecuteNonQuery();


                // SortType has no default in the CREATE statement, so it is added here.
                Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorField] ADD  DEFAULT ((0)) FOR [SortType]";
                Command.ExecuteNonQuery();
            }
            else
            {
                // When the column is added to an existing table, the default is 1. A newly created
                // table defaults to 0. Because the column is NOT NULL with a default, every
                // existing row gets 1.
                if (!ExistsFieldInDatabase("ReportGeneratorField", "IsPrintTitleInGroupHeader"))
                {
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportGeneratorField] ADD [IsPrintTitleInGroupHeader] [bit] NOT NULL DEFAULT ((1)) ";
                    Command.ExecuteNonQuery();
                }

                // Existing rows receive 1 for each alignment column added here. A newly created
                // table has no default for these columns at all.
                if (!ExistsFieldInDatabase("ReportGeneratorField", "ColumnTextAlignmentType"))
                {
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportGeneratorField] ADD [ColumnTextAlignmentType] [int] NOT NULL DEFAULT ((1)) ";
                    Command.ExecuteNonQuery();
                }

                if (!ExistsFieldInDatabase("ReportGeneratorField", "ValueTextAlignmentType"))
                {
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportGeneratorField] ADD [ValueTextAlignmentType] [int] NOT NULL DEFAULT ((1)) ";
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Creates the filter table when it is absent. Like the formula table, it has no upgrade
        /// branch.
        /// </summary>
        private void CreateReportGeneratorFilterTable()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select [name] from sysobjects where type = 'U' and [name] = 'ReportGeneratorFilter'";

            var b = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // FilterDataType is an int column even though the insert sends an nvarchar
                // parameter. GroupIndex and GroupFilterModeType are NOT NULL without defaults, so
                // each insert has to supply them.
                Command.CommandText =
                    "CREATE TABLE [dbo].[ReportGeneratorFilter](" +
                        "[Id] [bigint] IDENTITY(1,1) NOT NULL, " +
                        "[FieldId] [bigint] NOT NULL, " +
                        "[FieldAlias] [nvarchar](200) NULL, " +
                        "[FieldName] [nvarchar](200) NULL, " +
                        "[TableName] [nvarchar](200) NULL, " +
                        "[FilterConditionType] [int] NOT NULL, " +
                        "[FilterDataType] [int] NOT NULL, " +
                        "[Value1] [nvarchar](200) NULL, " +
                        "[Value2] [nvarchar](200) NULL, " +
                        "[FilterModeType] [int] NOT NULL, " +
                        "[IsDateType] [bit] NOT NULL, " +
                        "[FieldFullName] [nvarchar](400) NULL, " +
                        "[IsLookupField] [bit] NOT NULL, " +
                        "[DestinationReportGeneratorZoneId] [bigint] NOT NULL, " +
                        "[DestinationKeyFieldFullName] [nvarchar](200) NULL, " +
                        "[DestinationResultFieldFullName] [nvarchar](200) NULL, " +
                        "[GroupIndex] [int] NOT NULL, " +
                        "[GroupFilterModeType] [int] NOT NULL, " +
                        "[PersistOn] [datetime2](7) NOT NULL, " +
                        "[PersistBy] [bigint] NOT NULL, " +
                        "[Description] [nvarchar](500) NULL, " +
                    "CONSTRAINT [PK_dbo.ReportGeneratorFilter] PRIMARY KEY CLUSTERED " +
                    "( " +
                        "[Id] ASC " +
                    ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                    ") ON [PRIMARY]";
                Command.ExecuteNonQuery();

                // Filters are removed together with their field through ON DELETE CASCADE.
                Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorFilter]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ReportGeneratorFilter_dbo.ReportGeneratorField_FieldId] FOREIGN KEY([FieldId]) " +
                    "REFERENCES [dbo].[ReportGeneratorField] ([Id]) " +
                    "ON DELETE CASCADE";
                Command.ExecuteNonQuery();
                Command.CommandText =
                    "ALTER TABLE [dbo].[ReportGeneratorFilter] CHECK CONSTRAINT [FK_dbo.ReportGeneratorFilter_dbo.ReportGeneratorField_FieldId] ";
                Command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates the root table of a saved report, or adds the ReportId column to an older one.
        /// It runs first because the keys of other tables point at it.
        /// </summary>
        private void CreateReportGeneratorReportTable()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select [name] from sysobjects where type = 'U' and [name] = 'ReportGeneratorReport'";

            var b = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // Id is the identity that the other report tables key on, directly or through
                // ReportParams. ReportId is nullable so that a new row can be inserted before its
                // own Id is known. The insert writes Null, and a later update copies Id into it.
                Command.CommandText =
                "CREATE TABLE [dbo].[ReportGeneratorReport]( " +
                    "[Id] [bigint] IDENTITY(1,1) NOT NULL, " +
                    "[ZoneId] [bigint] NOT NULL, " +
                    "[DesignerBytes] [varbinary](max) NULL, " +
                    "[TitlePic] [varbinary](max) NULL, " +
                    "[PersistOn] [datetime2](7) NOT NULL, " +
                    "[PersistBy] [bigint] NOT NULL, " +
                    "[Description] [nvarchar](500) NULL, " +
                    "[ReportId] [bigint] NULL, " +
                 "CONSTRAINT [PK_dbo.ReportGeneratorReport] PRIMARY KEY CLUSTERED " +
                "( " +
                    "[Id] ASC " +
                ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                ") ON [PRIMARY]";
                Command.ExecuteNonQuery();
            }
            else
            {
                if (!ExistsFieldInDatabase("ReportGeneratorReport", "ReportId"))
                {
                    // The column is added as nullable, so existing rows can take it before the
                    // update below fills them in.
                    Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorReport] ADD [ReportId] [bigint] NULL ";
                    Command.ExecuteNonQuery();
                    // Existing reports get their own Id as ReportId, the same rule that is used
                    // for new reports when they are saved.
                    Command.CommandText = "Update [dbo].[ReportGeneratorReport] set ReportId = Id ";
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Creates the table that holds one row per report, keyed by the report Id.
        /// </summary>
        private void CreateReportGeneratorTableTable()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select [name] from sysobjects where type = 'U' and [name] = 'ReportGeneratorTable'";

            var b = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // Id is not an identity column. It is the owning report's Id, so each report has
                // exactly one table row.
                Command.CommandText =
                "CREATE TABLE [dbo].[ReportGeneratorTable]( " +
                    "[Id] [bigint] NOT NULL, " +
                    "[Name] [nvarchar](500) NULL, " +
                    "[Alias] [nvarchar](500) NULL, " +
                    "[PersistOn] [datetime2](7) NOT NULL, " +
                    "[PersistBy] [bigint] NOT NULL, " +
                    "[Description] [nvarchar](500) NULL, " +
                 "CONSTRAINT [PK_dbo.ReportGeneratorTable] PRIMARY KEY CLUSTERED " +
                "( " +
                    "[Id] ASC " +
                ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                ") ON [PRIMARY]";
                Command.ExecuteNonQuery();

                // Deleting a report row removes its table row, which in turn cascades to the
                // fields.
                Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorTable]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ReportGeneratorTable_dbo.ReportGeneratorReport_Id] FOREIGN KEY([Id]) " +
                    "REFERENCES [dbo].[ReportGeneratorReport] ([Id]) " +
                    "ON DELETE CASCADE";
                Command.ExecuteNonQuery();
                Command.CommandText =
                    "ALTER TABLE [dbo].[ReportGeneratorTable] CHECK CONSTRAINT [FK_dbo.ReportGeneratorTable_dbo.ReportGeneratorReport_Id] ";
                Command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates the report settings table, or adds each settings column that an older database
        /// lacks.
        /// </summary>
        private void CreateReportParamsTable()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select [name] from sysobjects where type = 'U' and [name] = 'ReportParams'";

            var b = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // Id equals the report Id, which makes ReportParams one-to-one with
                // ReportGeneratorReport.
                Command.CommandText =
                "CREATE TABLE [dbo].[ReportParams]( " +
                    "[Id] [bigint] NOT NULL, " +
                    "[Name] [nvarchar](500) NULL, " +
                    "[Alias] [nvarchar](500) NULL, " +
                    "[IsInsertLineNumber] [bit] NOT NULL, " +
                    "[PageOrientaionType] [int] NOT NULL, " +
                    "[PaperSizeType] [int] NOT NULL, " +
                    "[TemplateNameType] [int] NOT NULL, " +
                    "[PageNumberPositionType] [int] NOT NULL, " +
                    "[Version] [nvarchar](100) NULL, " +
                    "[IsLoadCustomDesign] [bit] NOT NULL, " +
                    "[IsStartGroupingWithNewPage] [bit] NOT NULL, " +
                    "[IsInsertDateTimeCreate] [bit] NOT NULL, " +
                    "[PersistOn] [datetime2](7) NOT NULL, " +
                    "[PersistBy] [bigint] NOT NULL, " +
                    "[Description] [nvarchar](500) NULL, " +
                    "[IsHideHeader] [bit] NOT NULL, " +
                    "[IsNotPrintableMasterDataband] [bit] NOT NULL, " +
                    "[IsFavoriteReport] [bit] NOT NULL DEFAULT ((0))," +
                    "[IsSystemReport] [bit] NOT NULL DEFAULT ((0))," +
                    "[IsRightToLeft] [bit] NOT NULL DEFAULT ((1))," +
                    "[FieldSeparatorForExportTextFile] [nvarchar](10) NULL," +
                    "[LineNumberAlias] [nvarchar](50) NULL," +
                    "[LineNumberColumnTextAlignmentType] [int] NOT NULL DEFAULT ((1))," +
                    "[LineNumberValueTextAlignmentType] [int] NOT NULL DEFAULT ((1))," +

                 "CONSTRAINT [PK_dbo.ReportParams] PRIMARY KEY CLUSTERED " +
                "( " +
                    "[Id] ASC " +
                ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                ") ON [PRIMARY]";
                Command.ExecuteNonQuery();

                // Deleting a report row removes its settings row, which then cascades to the style
                // and to the column title groups.
                Command.CommandText = "ALTER TABLE [dbo].[ReportParams]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ReportParams_dbo.ReportGeneratorReport_Id] FOREIGN KEY([Id]) " +
                    "REFERENCES [dbo].[ReportGeneratorReport] ([Id])" +
                    "ON DELETE CASCADE";
                Command.ExecuteNonQuery();
                Command.CommandText =
                    "ALTER TABLE [dbo].[ReportParams] CHECK CONSTRAINT [FK_dbo.ReportParams_dbo.ReportGeneratorReport_Id] ";
                Command.ExecuteNonQuery();
                // IsHideHeader has no default in the CREATE statement, so it is added here.
                Command.CommandText =
                    "ALTER TABLE [dbo].[ReportParams] ADD  DEFAULT ((0)) FOR [IsHideHeader] ";
                Command.ExecuteNonQuery();
            }
            else
            {
                // Each missing column is added on its own. This lets databases created before any
                // of these columns existed reach the current shape.
                if (!ExistsFieldInDatabase("ReportParams", "IsFavoriteReport"))
                {
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportParams] ADD [IsFavoriteReport] [bit] NOT NULL DEFAULT ((0)) ";
                    Command.ExecuteNonQuery();
                }
                if (!ExistsFieldInDatabase("ReportParams", "IsSystemReport"))
                {
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportParams] ADD [IsSystemReport] [bit] NOT NULL DEFAULT ((0)) ";
                    Command.ExecuteNonQuery();
                }
                if (!ExistsFieldInDatabase("ReportParams", "FieldSeparatorForExportTextFile"))
                {
                    // The new column is nullable with no default, so existing rows get NULL. The
                    // loader turns that into an empty string through DBNull.ToString.
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportParams] ADD [FieldSeparatorForExportTextFile] [nvarchar](10) NULL ";
                    Command.ExecuteNonQuery();
                }
                if (!ExistsFieldInDatabase("ReportParams", "IsRightToLeft"))
                {
                    // A default of 1 means each existing report reads back as right-to-left after
                    // the upgrade.
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportParams] ADD [IsRightToLeft] [bit] NOT NULL DEFAULT ((1)) ";
                    Command.ExecuteNonQuery();
                }

                if (!ExistsFieldInDatabase("ReportParams", "LineNumberAlias"))
                {
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportParams] ADD [LineNumberAlias] [nvarchar](50) NULL ";
                    Command.ExecuteNonQuery();
                    // Every existing report gets this fixed line-number alias when the column is
                    // first added.
                    Command.CommandText = "Update [dbo].[ReportParams] set [LineNumberAlias] = 'ردیف' ";
                    Command.ExecuteNonQuery();
                }

                if (!ExistsFieldInDatabase("ReportParams", "LineNumberColumnTextAlignmentType"))
                {
                    // Existing rows get 1 for both line-number alignment columns, the same value a
                    // new table uses as its default.
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportParams] ADD [LineNumberColumnTextAlignmentType] [int] NOT NULL DEFAULT ((1)) ";
                    Command.ExecuteNonQuery();
                }

                if (!ExistsFieldInDatabase("ReportParams", "LineNumberValueTextAlignmentType"))
                {
                    Command.CommandText =
                        "ALTER TABLE [dbo].[ReportParams] ADD [LineNumberValueTextAlignmentType] [int] NOT NULL DEFAULT ((1)) ";
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Creates the style table, keyed by the ReportParams Id.
        /// </summary>
        private void CreateReportGeneratorReportStyleTable()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select [name] from sysobjects where type = 'U' and [name] = 'ReportGeneratorReportStyle'";

            var b = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // Id equals the ReportParams Id, which is also the report Id.
                Command.CommandText =
                "CREATE TABLE [dbo].[ReportGeneratorReportStyle]( " +
                    "[Id] [bigint] NOT NULL, " +
                    "[IsEvenRowHighlight] [bit] NOT NULL, " +
                    "[EvenRowHighlightColor] [int] NOT NULL, " +
                    "[IsUseInvertFontColor] [bit] NOT NULL, " +
                 "CONSTRAINT [PK_dbo.ReportGeneratorReportStyle] PRIMARY KEY CLUSTERED " +
                "( " +
                    "[Id] ASC " +
                ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                ") ON [PRIMARY]";
                Command.ExecuteNonQuery();

                // Deleting a report cascades from ReportParams to the style and then to its style
                // objects.
                Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorReportStyle]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ReportGeneratorReportStyle_dbo.Id] FOREIGN KEY([Id]) " +
                    "REFERENCES [dbo].[ReportParams] ([Id])" +
                    "ON DELETE CASCADE";
                Command.ExecuteNonQuery();
                Command.CommandText =
                    "ALTER TABLE [dbo].[ReportGeneratorReportStyle] CHECK CONSTRAINT [FK_dbo.ReportGeneratorReportStyle_dbo.Id] ";
                Command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates the table of font and color settings. A style can have several of these rows.
        /// </summary>
        private void CreateReportGeneratorReportStyleObjectsTable()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select [name] from sysobjects where type = 'U' and [name] = 'ReportGeneratorReportStyleObjects' ";

            var b = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // FontName is NOT NULL, so a style object without a font name fails to insert even
                // though nulls are sent as DBNull. FontSize is float, which maps to double in
                // .NET, and the loader narrows it back to float.
                Command.CommandText =
                "CREATE TABLE [dbo].[ReportGeneratorReportStyleObjects]( " +
                    "[Id] [bigint] IDENTITY(1,1) NOT NULL, " +
                    "[ReportGeneratorReportStyleId] [bigint] NOT NULL, " +
                    "[FontName] [nvarchar](30) NOT NULL, " +
                    "[FontSize] [float] NOT NULL, " +
                    "[FontStyleType] [int] NOT NULL, " +
                    "[FontColor] [int] NOT NULL, " +
                    "[BackgroundColor] [int] NOT NULL, " +
                    "[ReportStyleObjectType] [int] NOT NULL, " +
                 "CONSTRAINT [PK_dbo.ReportGeneratorReportStyleObjects] PRIMARY KEY CLUSTERED " +
                "( " +
                    "[Id] ASC " +
                ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                ") ON [PRIMARY]";
                Command.ExecuteNonQuery();

                // Style objects are deleted together with their style row.
                Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorReportStyleObjects]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ReportGeneratorReportStyleObjects_dbo.ReportGeneratorReportStyleId] FOREIGN KEY([ReportGeneratorReportStyleId]) " +
                    "REFERENCES [dbo].[ReportGeneratorReportStyle] ([Id])" +
                    "ON DELETE CASCADE";
                Command.ExecuteNonQuery();
                Command.CommandText =
                    "ALTER TABLE [dbo].[ReportGeneratorReportStyleObjects] CHECK CONSTRAINT [FK_dbo.ReportGeneratorReportStyleObjects_dbo.ReportGeneratorReportStyleId] ";
                Command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates the column title group table, keyed to ReportParams.
        /// </summary>
        private void CreateRepGenColumnTitleGroupTable()
        {
            Command.CommandType = CommandType.Text;
            Command.CommandText = "select [name] from sysobjects where type = 'U' and [name] = 'ReportGeneratorColumnTitleGroup'";

            var b = false;
            using (var reader = Command.ExecuteReader())
            {
                if (reader.HasRows)
                {
                    b = true;
                }
            }
            if (!b)
            {
                // Text is NOT NULL, so a group with a null text fails to insert. The caller's
                // catch then skips the remaining groups.
                Command.CommandText =
                "CREATE TABLE [dbo].[ReportGeneratorColumnTitleGroup]( " +
                    "[Id] [bigint] IDENTITY(1,1) NOT NULL, " +
                    "[ReportParamId] [bigint] NOT NULL, " +
                    "[Text] [nvarchar](500) NOT NULL, " +
                    "[GroupingIndex] [int] NOT NULL, " +
                    "[GroupIndex] [int] NOT NULL, " +
                 "CONSTRAINT [PK_dbo.ReportGeneratorColumnTitleGroup] PRIMARY KEY CLUSTERED " +
                "( " +
                    "[Id] ASC " +
                ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] " +
                ") ON [PRIMARY]";
                Command.ExecuteNonQuery();

                // Title groups are deleted with the settings row when a report is deleted.
                Command.CommandText = "ALTER TABLE [dbo].[ReportGeneratorColumnTitleGroup]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ReportGeneratorColumnTitleGroup_dbo.ReportParams_ReportParamId] FOREIGN KEY([ReportParamId]) " +
                    "REFERENCES [dbo].[ReportParams] ([Id])" +
                    "ON DELETE CASCADE";
                Command.ExecuteNonQuery();
                Command.CommandText =
                    "ALTER TABLE [dbo].[ReportGeneratorColumnTitleGroup] CHECK CONSTRAINT [FK_dbo.ReportGeneratorColumnTitleGroup_dbo.ReportParams_ReportParamId] ";
                Command.ExecuteNonQuery();
            }
        }

        #endregion

        #region Insert to database

        /// <summary>
        /// Saving is not wrapped in a transaction. Each insert below opens its own connection, so a
        /// failure partway leaves the rows already written.
        /// </summary>
        private void InsertToReportGeneratorReport(RepGenReport report)
        {
            // This connection carries the report insert and the final ReportId update. Each child
            // insert opens its own connection.
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                // The open failure is rethrown unchanged. SaveReport then turns it into a new
                // exception that keeps only the message.
                throw;
            }

            try
            {
                var sqlParameters = new SqlParameter[7];
                sqlParameters[0] = new SqlParameter("@ZoneId", SqlDbType.BigInt) { Value = report.ZoneId };
                // Size int.MaxValue maps to varbinary(max), so designer and picture bytes are sent
                // without a length limit.
                sqlParameters[1] = new SqlParameter("@DesignerBytes", SqlDbType.VarBinary, int.MaxValue) { Value = report.DesignerBytes };
                sqlParameters[2] = new SqlParameter("@TitlePic", SqlDbType.VarBinary, int.MaxValue) { Value = report.TitlePic };
                // Local time is stored, not UTC.
                sqlParameters[3] = new SqlParameter("@PersistOn", SqlDbType.DateTime2, 7) { Value = DateTime.Now };
                // PersistBy is written as the constant 1 here and in the other inserts in this
                // class that have the column.
                sqlParameters[4] = new SqlParameter("@PersistBy", SqlDbType.BigInt) { Value = 1 };
                sqlParameters[5] = new SqlParameter("@Description", SqlDbType.NVarChar, 500) { Value = report.Description };
                //گزارش تکراری بر اساس نام گزارش و زون گزارش پیدا میشود
                var resId = DeleteReportWithZoneIdAndName(report.ZoneId, report.ReportParams.Name);
                sqlParameters[6] = new SqlParameter("@ReportId", SqlDbType.BigInt) { Value = resId };
                // The ReportId is written into the SQL text instead of the parameter. resId is a
                // long, so the text can only be digits or the word Null. Null marks a brand-new
                // report, which gets its ReportId filled in after the child rows are saved.
                var sqlCommand = new SqlCommand(string.Format("INSERT INTO [ReportGeneratorReport] " +
                        "([ZoneId],[DesignerBytes],[TitlePic],[PersistOn],[PersistBy],[Description],[ReportId]) output INSERTED.ID Values " +
                                                              "(@ZoneId,@DesignerBytes,@TitlePic,@PersistOn,@PersistBy,@Description,{0}) ", resId > 0 ? resId.ToString() : "Null"), sqlConnection)
                {
                    CommandType = CommandType.Text
                };
                foreach (var parameter in sqlParameters)
                {
                    // A null Value would leave the parameter unsent and the insert would fail, so
                    // nulls are sent as DBNull.
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                    sqlCommand.Parameters.Add(parameter);
                }

                // OUTPUT INSERTED.ID returns the new bigint identity, which unboxes to long.
                var id = (long)sqlCommand.ExecuteScalar();
                // Child rows are only written when a report row was created.
                if (id <= 0) return;
                // Params, the table and the fields all use the report's Id as their key or foreign
                // key.
                InsertToReportParams(report.ReportParams as RepGenReportParams, id);
                // A failure while saving column title groups is swallowed. The report is still
                // saved, without those groups.
                try
                {
                    // If RepGenColumnTitleGroups is null, the foreach throws and the empty catch
                    // below swallows it, so the report is saved without groups. A failure partway
                    // keeps the groups already inserted.
                    foreach (var reportParamsRepGenColumnTitleGroup in report.ReportParams.RepGenColumnTitleGroups)
                        InsertToReportGeneratorColumnTitleGroup(reportParamsRepGenColumnTitleGroup, id);
                }
                catch (Exception)
                {

                }
                // The table insert also saves each field with its filters and formulas. It depends
                // only on the report row, not on the params written above.
                InsertToReportGeneratorTable(report.ReportGeneratorTable as RepGenTable, id);
                // A report that replaced an older one already carries that report's ReportId, so
                // there is nothing more to do.
                if (resId >= 1) return;
                try
                {
                    // A new report gets ReportId = Id. This gives a report a stable key across
                    // re-saves. Example: the first save gets Id 42 and ReportId 42. A later save
                    // with the same name gets Id 57 but keeps ReportId 42, so lookups with
                    // isWithReportId still find it.
                    sqlCommand = new SqlCommand("Update ReportGeneratorReport set ReportId = Id Where ReportId is null ", sqlConnection) { CommandType = CommandType.Text };
                    // The update touches each row whose ReportId is null, not just the one
                    // inserted above. Any other row still waiting for its ReportId is filled in
                    // too.
                    sqlCommand.ExecuteNonQuery();
                }
                catch (Exception)
                {

                }
            }
            finally
            {
                // Closes only this method's connection. The child inserts close their own.
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Deletes the reports that match the zone and name and returns the ReportId of the first
        /// one found, so a re-save can keep it. -1 means nothing matched or the first open failed.
        /// </summary>
        private long DeleteReportWithZoneIdAndName(long zoneId, string reportName)
        {
            long resId = -1;
            var sqlConnection = new SqlConnection(ConnectionString);

            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                // An open failure returns -1 without deleting anything. The caller treats that as
                // a brand-new report.
                return resId;
            }

            try
            {
                // Only rows whose ReportParams name matches are deleted. zoneId is a long, so
                // formatting it into the text can only produce digits. The name goes through
                // @ReportName.
                var str = string.Format("Delete From [ReportGeneratorReport] Where ZoneId = {0} " +
                                        " And [Id] in (select Id from ReportParams Where Id = ReportGeneratorReport.Id " +
                                        "and [Name] = @ReportName) ",
                                                        zoneId);
                // The select uses the same filter as the delete, so the ReportId is read before
                // those rows disappear.
                var sqlCommand = new SqlCommand(string.Format("select ReportId From [ReportGeneratorReport] Where ZoneId = {0} " +
                                " And [Id] in (select Id from ReportParams Where Id = ReportGeneratorReport.Id " +
                                "and [Name] = @ReportName) ", zoneId), sqlConnection) { CommandType = CommandType.Text };
                // A null name is sent as an empty string, so it matches only reports whose stored
                // name is the empty string.
                sqlCommand.Parameters.Add(new SqlParameter("@ReportName", SqlDbType.NVarChar, 500) { Value = reportName ?? string.Empty });
                try
                {
                    // The reader is left open on this connection. Closing the connection before
                    // running the delete closes it too. Without that, a second command on the same
                    // connection would fail while the reader is still open.
                    var reader = sqlCommand.ExecuteReader();
                    // Only the first row is read; if several rows match, the delete below still
                    // removes all of them. ReportId is cast straight to long, which needs the
                    // column to be filled in on that row.
                    if (reader.Read())
                        resId = (long)reader["ReportId"];
                }
                finally
                {
                    sqlConnection.Close();
                }
                try
                {
                    // A closed SqlConnection can be opened again with the same connection string.
                    sqlConnection.Open();
                }
                catch (Exception)
                {
                    // If the reopen fails, the old ReportId is still returned but nothing has been
                    // deleted. The caller then inserts a new row that shares the old row's
                    // ReportId.
                    return resId;
                }
                // A new command and a new parameter are built here. A SqlParameter that already
                // belongs to the select command's collection cannot be added to a second one.
                sqlCommand = new SqlCommand(str, sqlConnection) { CommandType = CommandType.Text };
                sqlCommand.Parameters.Add(new SqlParameter("@ReportName", SqlDbType.NVarChar, 500) { Value = reportName ?? string.Empty });
                // Deleting the report rows cascades to ReportParams and ReportGeneratorTable, and
                // from there to the style, style objects, title groups, fields, filters and
                // formulas.
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
            return resId;
        }

        /// <summary>
        /// Writes the settings row under the report's Id, then the style under the same Id. If the
        /// connection cannot be opened it returns silently. That leaves a report row without
        /// settings, which the inner-joined loads then do not find.
        /// </summary>
        private void InsertToReportParams(RepGenReportParams repGenReportParams, long reportId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // Twenty-four parameters, one for each column in the insert below.
                var sqlParameters = new SqlParameter[24];
                // Name, together with the zone, is what DeleteReportWithZoneIdAndName and
                // LoadReportTableAndParams match on.
                sqlParameters[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 500) { Value = repGenReportParams.Name };
                sqlParameters[1] = new SqlParameter("@Alias", SqlDbType.NVarChar, 500) { Value = repGenReportParams.Alias };
                sqlParameters[2] = new SqlParameter("@IsInsertLineNumber", SqlDbType.Bit) { Value = repGenReportParams.IsInsertLineNumber };
                // Enum values are stored as their int values to match the int columns, and the
                // loader casts them back.
                sqlParameters[3] = new SqlParameter("@PageOrientaionType", SqlDbType.Int) { Value = (int)repGenReportParams.PageOrientaionType };
                sqlParameters[4] = new SqlParameter("@PaperSizeType", SqlDbType.Int) { Value = (int)repGenReportParams.PaperSizeType };
                sqlParameters[5] = new SqlParameter("@TemplateNameType", SqlDbType.Int) { Value = (int)repGenReportParams.TemplateNameType };
                sqlParameters[6] = new SqlParameter("@PageNumberPositionType", SqlDbType.Int) { Value = (int)repGenReportParams.PageNumberPositionType };
                sqlParameters[7] = new SqlParameter("@Version", SqlDbType.NVarChar, 100) { Value = repGenReportParams.Version };
                sqlParameters[8] = new SqlParameter("@IsLoadCustomDesign", SqlDbType.Bit) { Value = repGenReportParams.IsLoadCustomDesign };
                sqlParameters[9] = new SqlParameter("@IsStartGroupingWithNewPage", SqlDbType.Bit) { Value = repGenReportParams.IsStartGroupingWithNewPage };
                sqlParameters[10] = new SqlParameter("@IsInsertDateTimeCreate", SqlDbType.Bit) { Value = repGenReportParams.IsInsertDateTimeCreate };
                sqlParameters[11] = new SqlParameter("@IsHideHeader", SqlDbType.Bit) { Value = repGenReportParams.IsHideHeader };
                sqlParameters[12] = new SqlParameter("@PersistOn", SqlDbType.DateTime2, 7) { Value = DateTime.Now };
                sqlParameters[13] = new SqlParameter("@PersistBy", SqlDbType.BigInt) { Value = 1 };
                sqlParameters[14] = new SqlParameter("@Description", SqlDbType.NVarChar, 500) { Value = repGenReportParams.Description };
                // Using the report Id as the primary key makes this row one-to-one with its
                // report.
                sqlParameters[15] = new SqlParameter("@Id", SqlDbType.BigInt) { Value = reportId };
                sqlParameters[16] = new SqlParameter("@IsNotPrintableMasterDataband", SqlDbType.Bit) { Value = repGenReportParams.IsNotPrintableMasterDataband };
                sqlParameters[17] = new SqlParameter("@IsSystemReport", SqlDbType.Bit) { Value = repGenReportParams.IsSystemReport };
                sqlParameters[18] = new SqlParameter("@IsFavoriteReport", SqlDbType.Bit) { Value = repGenReportParams.IsFavoriteReport };
                sqlParameters[19] = new SqlParameter("@FieldSeparatorForExportTextFile", SqlDbType.NVarChar, 10) { Value = repGenReportParams.FieldSeparatorForExportTextFile };
                sqlParameters[20] = new SqlParameter("@IsRightToLeft", SqlDbType.Bit) { Value = repGenReportParams.IsRightToLeft };
                sqlParameters[21] = new SqlParameter("@LineNumberAlias", SqlDbType.NVarChar, 500) { Value = repGenReportParams.LineNumberAlias };
                sqlParameters[22] = new SqlParameter("@LineNumberColumnTextAlignmentType", SqlDbType.Int) { Value = (int)repGenReportParams.LineNumberColumnTextAlignmentType };
                sqlParameters[23] = new SqlParameter("@LineNumberValueTextAlignmentType", SqlDbType.Int) { Value = (int)repGenReportParams.LineNumberValueTextAlignmentType };

                // Parameters bind by name, so the array order does not have to match the column
                // order. @Id is at index 15 in the array but first in the column list.
                var sqlCommand =
                    new SqlCommand("INSERT INTO [ReportParams] " +
                        "([Id],[Name],[Alias],[IsInsertLineNumber],[PageOrientaionType],[PaperSizeType],[TemplateNameType],[PageNumberPositionType], " +
                        "[Version],[IsLoadCustomDesign],[IsStartGroupingWithNewPage],[IsInsertDateTimeCreate],[PersistOn],[PersistBy],[Description],[IsHideHeader],[IsNotPrintableMasterDataband],[IsSystemReport],[IsFavoriteReport],[FieldSeparatorForExportTextFile],[IsRightToLeft],[LineNumberAlias],[LineNumberColumnTextAlignmentType],[LineNumberValueTextAlignmentType]) Values " +
                        "(@Id,@Name,@Alias,@IsInsertLineNumber,@PageOrientaionType,@PaperSizeType,@TemplateNameType,@PageNumberPositionType," +
                        "@Version,@IsLoadCustomDesign,@IsStartGroupingWithNewPage,@IsInsertDateTimeCreate,@PersistOn,@PersistBy,@Description,@IsHideHeader,@IsNotPrintableMasterDataband,@IsSystemReport,@IsFavoriteReport,@FieldSeparatorForExportTextFile,@IsRightToLeft,@LineNumberAlias,@LineNumberColumnTextAlignmentType,@LineNumberValueTextAlignmentType) ", sqlConnection)
                    { CommandType = CommandType.Text };
                foreach (var parameter in sqlParameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                    sqlCommand.Parameters.Add(parameter);
                }
                // The settings row has to exist before the style row, because the style's key
                // references ReportParams.
                sqlCommand.ExecuteNonQuery();
                // The direct cast throws InvalidCastException if the style is a different
                // implementation. A null style passes the cast and then fails on its first
                // property read inside the style insert.
                InsertToReportGeneratorReportStyle((RepGenReportStyle)repGenReportParams.ReportGeneratorReportStyle, reportId);
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// reportParamsId equals the report Id, since ReportParams shares that key.
        /// </summary>
        private void InsertToReportGeneratorReportStyle(RepGenReportStyle repGenReportStyle, long reportParamsId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                var sqlParameters = new SqlParameter[4];
                sqlParameters[0] = new SqlParameter("@IsEvenRowHighlight", SqlDbType.Bit) { Value = repGenReportStyle.IsEvenRowHighlight };
                // Colors are stored as plain ints to match the int columns.
                sqlParameters[1] = new SqlParameter("@EvenRowHighlightColor", SqlDbType.Int) { Value = repGenReportStyle.EvenRowHighlightColor };
                sqlParameters[2] = new SqlParameter("@IsUseInvertFontColor", SqlDbType.Bit) { Value = repGenReportStyle.IsUseInvertFontColor };
                sqlParameters[3] = new SqlParameter("@Id", SqlDbType.BigInt) { Value = reportParamsId };
                var sqlCommand =
                    new SqlCommand("INSERT INTO [ReportGeneratorReportStyle] " +
                        "([Id],[IsEvenRowHighlight],[EvenRowHighlightColor],[IsUseInvertFontColor]) Values " +
                        "(@Id,@IsEvenRowHighlight,@EvenRowHighlightColor,@IsUseInvertFontColor)", sqlConnection)
                    { CommandType = CommandType.Text };
                foreach (var parameter in sqlParameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                    sqlCommand.Parameters.Add(parameter);
                }
                // The style row is inserted before its objects, because each object's key
                // references it.
                sqlCommand.ExecuteNonQuery();
                // Each object of the style is written with the same style Id. The cast to
                // RepGenReportStyleObject throws if an object is a different implementation.
                foreach (var reportStyleObject in repGenReportStyle.ReportGeneratorReportStyleObjects)
                {
                    InsertToReportGeneratorReportStyleObjects((RepGenReportStyleObject)reportStyleObject, reportParamsId, reportStyleObject.ReportStyleObjectType);
                }
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        private void InsertToReportGeneratorReportStyleObjects(RepGenReportStyleObject repGenReportStyleObject, long repGenReportStyleId, ReportStyleObjectType reportStyleObjectType)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // Seven parameters, one for each inserted column. The row's Id is an identity and
                // is generated by the server.
                var sqlParameters = new SqlParameter[7];
                sqlParameters[0] = new SqlParameter("@FontName", SqlDbType.NVarChar, 30) { Value = repGenReportStyleObject.FontName };
                sqlParameters[1] = new SqlParameter("@FontSize", SqlDbType.Float) { Value = repGenReportStyleObject.FontSize };
                sqlParameters[2] = new SqlParameter("@FontStyleType", SqlDbType.Int) { Value = (int)repGenReportStyleObject.FontStyleType };
                sqlParameters[3] = new SqlParameter("@FontColor", SqlDbType.Int) { Value = repGenReportStyleObject.FontColor };
                sqlParameters[4] = new SqlParameter("@BackgroundColor", SqlDbType.Int) { Value = repGenReportStyleObject.BackgroundColor };
                // The object type comes from the separate argument rather than from the object,
                // and the loader finds each object by this value.
                sqlParameters[5] = new SqlParameter("@ReportStyleObjectType", SqlDbType.Int) { Value = (int)reportStyleObjectType };
                sqlParameters[6] = new SqlParameter("@ReportGeneratorReportStyleId", SqlDbType.BigInt) { Value = repGenReportStyleId };
                // The first column is the style Id, which the foreign key checks against
                // ReportGeneratorReportStyle.
                var str = "INSERT INTO [ReportGeneratorReportStyleObjects] ([ReportGeneratorReportStyleId],[FontName],[FontSize],[FontStyleType],[FontColor],[BackgroundColor],[ReportStyleObjectType])" +
                    "Values (@ReportGeneratorReportStyleId,@FontName,@FontSize,@FontStyleType,@FontColor,@BackgroundColor,@ReportStyleObjectType)";
                var sqlCommand = new SqlCommand(str, sqlConnection) { CommandType = CommandType.Text };
                foreach (var parameter in sqlParameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                    sqlCommand.Parameters.Add(parameter);
                }
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        private void InsertToReportGeneratorTable(RepGenTable repGenTable, long reportId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // Six parameters. Id is not an identity in this table, so it is supplied as the
                // report Id.
                var sqlParameters = new SqlParameter[6];
                sqlParameters[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 500) { Value = repGenTable.Name };
                sqlParameters[1] = new SqlParameter("@Alias", SqlDbType.NVarChar, 500) { Value = repGenTable.Alias };
                sqlParameters[2] = new SqlParameter("@PersistOn", SqlDbType.DateTime2, 7) { Value = DateTime.Now };
                sqlParameters[3] = new SqlParameter("@PersistBy", SqlDbType.BigInt) { Value = 1 };
                sqlParameters[4] = new SqlParameter("@Description", SqlDbType.NVarChar, 500) { Value = repGenTable.Description };
                sqlParameters[5] = new SqlParameter("@Id", SqlDbType.BigInt) { Value = reportId };
                var str = "INSERT INTO [ReportGeneratorTable] " +
                    "([Id],[Name],[Alias],[PersistOn],[PersistBy],[Description]) Values " +
                    "(@Id,@Name,@Alias,@PersistOn,@PersistBy,@Description) ";
                var sqlCommand = new SqlCommand(str, sqlConnection) { CommandType = CommandType.Text };
                foreach (var parameter in sqlParameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                    sqlCommand.Parameters.Add(parameter);
                }
                // The table row is inserted before the fields, because their TableId key
                // references it.
                sqlCommand.ExecuteNonQuery();

                //Save Fields
                SaveReportgeneratorFieldsWithDetails(repGenTable.ReportGeneratorFields.Cast<RepGenField>().ToList(), reportId);
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Fields are saved depth-first. Each child is saved with its parent's newly inserted Id as
        /// ParentId, so a parent row always exists before its children.
        /// </summary>
        private void SaveReportgeneratorFieldsWithDetails(List<RepGenField> repGenFieldsList, long reportId, long? parentId = null)
        {
            // Fields are inserted in list order, and each one is followed immediately by its whole
            // subtree.
            foreach (var repGenField in repGenFieldsList)
            {
                // fieldId is -1 when the field's connection could not be opened. Its children then
                // carry ParentId -1, which the self-referencing key rejects.
                var fieldId = InsertToReportGeneratorField(repGenField, reportId, parentId);
                // A null hierarchy list means the field has no children.
                if (repGenField.HierarchyFieldList == null) continue;
                // The recursion goes one level deeper per level of nesting and passes the new
                // field's Id as the parent.
                SaveReportgeneratorFieldsWithDetails(repGenField.HierarchyFieldList.Cast<RepGenField>().ToList(), reportId, fieldId);
            }
        }

        /// <summary>
        /// Inserts one field, then its filters and formulas, and returns the new identity so that
        /// child fields can point at it.
        /// </summary>
        private long InsertToReportGeneratorField(RepGenField repGenField, long reportId, long? parentId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return -1;
            }

            try
            {
                var sqlParameters = new SqlParameter[28];
                sqlParameters[0] = new SqlParameter("@Name", SqlDbType.NVarChar, 200) { Value = repGenField.Name };
                sqlParameters[1] = new SqlParameter("@Alias", SqlDbType.NVarChar, 200) { Value = repGenField.Alias };
                // A null parentId boxes to a null Value, which the loop below turns into DBNull.
                // Top-level fields therefore get a NULL ParentId.
                sqlParameters[2] = new SqlParameter("@ParentId", SqlDbType.BigInt) { Value = parentId };
                // TableId is the report Id because the table row shares the report's key.
                sqlParameters[3] = new SqlParameter("@TableId", SqlDbType.BigInt) { Value = reportId };
                sqlParameters[4] = new SqlParameter("@IsSelectedField", SqlDbType.Bit) { Value = repGenField.IsSelectedField };
                sqlParameters[5] = new SqlParameter("@StrDataType", SqlDbType.NVarChar, 500) { Value = repGenField.StrDataType };
                sqlParameters[6] = new SqlParameter("@IsSortable", SqlDbType.Bit) { Value = repGenField.IsSortable };
                sqlParameters[7] = new SqlParameter("@SortOrder", SqlDbType.Int) { Value = repGenField.SortOrder };
                sqlParameters[8] = new SqlParameter("@IsGroupByField", SqlDbType.Bit) { Value = repGenField.IsGroupByField };
                sqlParameters[9] = new SqlParameter("@PositionOrder", SqlDbType.Int) { Value = repGenField.PositionOrder };
                sqlParameters[10] = new SqlParameter("@FieldFormatType", SqlDbType.Int) { Value = (int)repGenField.FieldFormatType };
                sqlParameters[11] = new SqlParameter("@MinLength", SqlDbType.Int) { Value = repGenField.MinLength };
                sqlParameters[12] = new SqlParameter("@AggregateFunctionType", SqlDbType.Int) { Value = (int)repGenField.AggregateFunctionType };
                sqlParameters[13] = new SqlParameter("@RepGenFormulFieldType", SqlDbType.Int) { Value = (int)repGenField.RepGenFormulFieldType };
                sqlParameters[14] = new SqlParameter("@TableName", SqlDbType.NVarChar, 200) { Value = repGenField.TableName };
                sqlParameters[15] = new SqlParameter("@EntityFullName", SqlDbType.NVarChar, 200) { Value = repGenField.EntityFullName };
                sqlParameters[16] = new SqlParameter("@AliasByUser", SqlDbType.NVarChar, 500) { Value = repGenField.AliasByUser };
                sqlParameters[17] = new SqlParameter("@DayLength", SqlDbType.Int) { Value = repGenField.DayLength };
                sqlParameters[18] = new SqlParameter("@PersistOn", SqlDbType.DateTime2, 7) { Value = DateTime.Now };
                sqlParameters[19] = new SqlParameter("@PersistBy", SqlDbType.BigInt) { Value = 1 };
                sqlParameters[20] = new SqlParameter("@Description", SqlDbType.NVarChar, 500) { Value = repGenField.Description };
                sqlParameters[21] = new SqlParameter("@SortType", SqlDbType.Int) { Value = (int)repGenField.SortType };
                sqlParameters[22] = new SqlParameter("@TitleAngle", SqlDbType.Int) { Value = repGenField.TitleAngle };
                sqlParameters[23] = new SqlParameter("@TitleGroupIndex", SqlDbType.Int) { Value = repGenField.TitleGroupIndex };
                // Width goes into a tinyint column, which holds values from 0 to 255.
                sqlParameters[24] = new SqlParameter("@Width", SqlDbType.TinyInt) { Value = repGenField.Width };
                sqlParameters[25] = new SqlParameter("@IsPrintTitleInGroupHeader", SqlDbType.Bit) { Value = repGenField.IsPrintTitleInGroupHeader };
                sqlParameters[26] = new SqlParameter("@ColumnTextAlignmentType", SqlDbType.Int) { Value = (int)repGenField.ColumnTextAlignmentType };
                sqlParameters[27] = new SqlParameter("@ValueTextAlignmentType", SqlDbType.Int) { Value = (int)repGenField.ValueTextAlignmentType };

                // OUTPUT INSERTED.ID makes the insert return the generated identity as a single
                // value, which ExecuteScalar reads below.
                var sqlCommand =
                    new SqlCommand("INSERT INTO [ReportGeneratorField] " +
                        "([ParentId],[TableId],[Name],[Alias],[IsSelectedField],[StrDataType],[IsSortable],[SortOrder],[IsGroupByField],[PositionOrder]," +
                        "[FieldFormatType],[MinLength],[AggregateFunctionType],[RepGenFormulFieldType],[TableName],[EntityFullName],[AliasByUser],[DayLength],[PersistOn],[PersistBy],[Description]," +
                        "[SortType],[TitleAngle],[TitleGroupIndex],[Width],[IsPrintTitleInGroupHeader] ,[ColumnTextAlignmentType],[ValueTextAlignmentType]) output INSERTED.ID  Values " +
                        "(@ParentId,@TableId,@Name,@Alias,@IsSelectedField,@StrDataType,@IsSortable,@SortOrder,@IsGroupByField,@PositionOrder,@FieldFormatType,@MinLength," +
                        "@AggregateFunctionType,@RepGenFormulFieldType,@TableName,@EntityFullName,@AliasByUser,@DayLength,@PersistOn,@PersistBy,@Description,@SortType,@TitleAngle,@TitleGroupIndex,@Width,@IsPrintTitleInGroupHeader,@ColumnTextAlignmentType,@ValueTextAlignmentType) ", sqlConnection)
                    { CommandType = CommandType.Text };
                foreach (var parameter in sqlParameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                    sqlCommand.Parameters.Add(parameter);
                }
                // The new field Id links this field's filters and formulas, and the field's
                // children.
                var fieldId = (long)sqlCommand.ExecuteScalar();

                // A null list is skipped, and an empty list inserts nothing.
                if (repGenField.FilterList != null)
                    foreach (var reportGeneratorFilter in repGenField.FilterList)
                        InsertToReportGeneratorFilter(reportGeneratorFilter as RepGenFilter, fieldId);
                if (repGenField.FormulaConditionalList != null)
                    foreach (var reportGeneratorCalcFieldFormula in repGenField.FormulaConditionalList)
                        InsertToReportGeneratorCalcFieldFormula(reportGeneratorCalcFieldFormula as RepGenCalcFieldFormul, fieldId);

                // The id is returned after the finally block closes this connection. The children
                // open their own connections.
                return fieldId;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Writes one filter row linked to its field by fieldId.
        /// </summary>
        private void InsertToReportGeneratorFilter(RepGenFilter repGenFilter, long fieldId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // Twenty parameters, matching the twenty columns named in the insert.
                var sqlParameters = new SqlParameter[20];
                sqlParameters[0] = new SqlParameter("@FieldName", SqlDbType.NVarChar, 200) { Value = repGenFilter.FieldName };
                sqlParameters[1] = new SqlParameter("@FieldAlias", SqlDbType.NVarChar, 200) { Value = repGenFilter.FieldAlias };
                sqlParameters[2] = new SqlParameter("@FieldId", SqlDbType.BigInt) { Value = fieldId };
                sqlParameters[3] = new SqlParameter("@TableName", SqlDbType.NVarChar, 200) { Value = repGenFilter.TableName };
                sqlParameters[4] = new SqlParameter("@FilterConditionType", SqlDbType.Int) { Value = (int)repGenFilter.FilterConditionType };
                // The enum is sent as text, and SQL Server converts it into the int column.
                sqlParameters[5] = new SqlParameter("@FilterDataType", SqlDbType.NVarChar, 500) { Value = (int)repGenFilter.FilterDataType };
                sqlParameters[6] = new SqlParameter("@Value1", SqlDbType.NVarChar, 200) { Value = repGenFilter.Value1 };
                sqlParameters[7] = new SqlParameter("@Value2", SqlDbType.NVarChar, 200) { Value = repGenFilter.Value2 };
                sqlParameters[8] = new SqlParameter("@FilterModeType", SqlDbType.Int) { Value = (int)repGenFilter.FilterModeType };
                sqlParameters[9] = new SqlParameter("@IsDateType", SqlDbType.Bit) { Value = repGenFilter.IsDateType };
                sqlParameters[10] = new SqlParameter("@FieldFullName", SqlDbType.NVarChar, 400) { Value = repGenFilter.FieldFullName };
                sqlParameters[11] = new SqlParameter("@IsLookupField", SqlDbType.Bit) { Value = repGenFilter.IsLookupField };
                // DestinationReportGeneratorZoneId is a NOT NULL bigint, so it is sent as a number
                // for each filter.
                sqlParameters[12] = new SqlParameter("@DestinationReportGeneratorZoneId", SqlDbType.BigInt) { Value = repGenFilter.DestinationReportGeneratorZoneId };
                sqlParameters[13] = new SqlParameter("@DestinationKeyFieldFullName", SqlDbType.NVarChar, 200) { Value = repGenFilter.DestinationKeyFieldFullName };
                sqlParameters[14] = new SqlParameter("@DestinationResultFieldFullName", SqlDbType.NVarChar, 200) { Value = repGenFilter.DestinationResultFieldFullName };
                sqlParameters[15] = new SqlParameter("@PersistOn", SqlDbType.DateTime2, 7) { Value = DateTime.Now };
                sqlParameters[16] = new SqlParameter("@PersistBy", SqlDbType.BigInt) { Value = 1 };
                sqlParameters[17] = new SqlParameter("@Description", SqlDbType.NVarChar, 500) { Value = repGenFilter.Description };
                // The size is ignored for Int parameters.
                sqlParameters[18] = new SqlParameter("@GroupIndex", SqlDbType.Int, 500) { Value = repGenFilter.GroupIndex };
                sqlParameters[19] = new SqlParameter("@GroupFilterModeType", SqlDbType.Int, 500) { Value = repGenFilter.GroupFilterModeType };

                // The column list and the values list follow the same order. The parameters bind
                // by name, so their array order does not matter.
                var sqlCommand =
                    new SqlCommand("INSERT INTO [ReportGeneratorFilter] " +
                        "([FieldId],[FieldAlias],[FieldName],[TableName],[FilterConditionType],[FilterDataType],[Value1],[Value2],[FilterModeType],[IsDateType],[FieldFullName]," +
                        "[IsLookupField],[DestinationReportGeneratorZoneId],[DestinationKeyFieldFullName],[DestinationResultFieldFullName],[PersistOn],[PersistBy],[Description],[GroupIndex],[GroupFilterModeType]) Values " +
                        "(@FieldId,@FieldAlias,@FieldName,@TableName,@FilterConditionType,@FilterDataType,@Value1,@Value2,@FilterModeType,@IsDateType,@FieldFullName," +
                        "@IsLookupField,@DestinationReportGeneratorZoneId,@DestinationKeyFieldFullName,@DestinationResultFieldFullName,@PersistOn,@PersistBy,@Description,@GroupIndex,@GroupFilterModeType)", sqlConnection)
                    { CommandType = CommandType.Text };
                foreach (var parameter in sqlParameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                    sqlCommand.Parameters.Add(parameter);
                }
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Writes one formula row linked to its field. Description and PersistOn are stored, but
        /// the loader does not read them back.
        /// </summary>
        private void InsertToReportGeneratorCalcFieldFormula(RepGenCalcFieldFormul rgCalcFieldFormul, long fieldId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // Nine parameters for the nine inserted columns.
                var sqlParameters = new SqlParameter[9];
                sqlParameters[0] = new SqlParameter("@FieldName", SqlDbType.NVarChar, 300) { Value = rgCalcFieldFormul.FieldName };
                sqlParameters[1] = new SqlParameter("@Alias", SqlDbType.NVarChar, 500) { Value = rgCalcFieldFormul.Alias };
                sqlParameters[2] = new SqlParameter("@FieldId", SqlDbType.BigInt) { Value = fieldId };
                sqlParameters[3] = new SqlParameter("@FormulObjectType", SqlDbType.Int) { Value = (int)rgCalcFieldFormul.FormulObjectType };
                sqlParameters[4] = new SqlParameter("@AggregateFunctionType", SqlDbType.Int) { Value = (int)rgCalcFieldFormul.AggregateFunctionType };
                // No size is given, which matches the nvarchar(max) column.
                sqlParameters[5] = new SqlParameter("@ConstantOrOperatorValue", SqlDbType.NVarChar) { Value = rgCalcFieldFormul.ConstantOrOperatorValue };
                sqlParameters[6] = new SqlParameter("@PersistOn", SqlDbType.DateTime2, 7) { Value = DateTime.Now };
                sqlParameters[7] = new SqlParameter("@PersistBy", SqlDbType.BigInt) { Value = 1 };
                sqlParameters[8] = new SqlParameter("@Description", SqlDbType.NVarChar, 500) { Value = rgCalcFieldFormul.Description };

                var sqlCommand =
                    new SqlCommand("INSERT INTO [ReportGeneratorCalcFieldFormula]" +
                        "([FieldId],[Alias],[FieldName],[FormulObjectType],[AggregateFunctionType],[ConstantOrOperatorValue],[PersistOn],[PersistBy],[Description]) Values " +
                        "(@FieldId,@Alias,@FieldName,@FormulObjectType,@AggregateFunctionType,@ConstantOrOperatorValue,@PersistOn,@PersistBy,@Description) "
                        , sqlConnection)
                    { CommandType = CommandType.Text };
                foreach (var parameter in sqlParameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                    sqlCommand.Parameters.Add(parameter);
                }
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// reportParamId is the report Id, which is also the ReportParams Id that the foreign key
        /// checks.
        /// </summary>
        private void InsertToReportGeneratorColumnTitleGroup(IRepGenColumnTitleGroup repGenColumnTitleGroup, long reportParamId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                var sqlParameters = new SqlParameter[4];
                sqlParameters[0] = new SqlParameter("@Text", SqlDbType.NVarChar, 500) { Value = repGenColumnTitleGroup.Text };
                sqlParameters[1] = new SqlParameter("@GroupingIndex", SqlDbType.Int) { Value = repGenColumnTitleGroup.GroupingIndex };
                sqlParameters[2] = new SqlParameter("@ReportParamId", SqlDbType.BigInt) { Value = reportParamId };
                sqlParameters[3] = new SqlParameter("@GroupIndex", SqlDbType.Int) { Value = repGenColumnTitleGroup.GroupIndex };

                var sqlCommand = new SqlCommand("INSERT INTO [ReportGeneratorColumnTitleGroup] " +
                        "([ReportParamId],[Text],[GroupingIndex],[GroupIndex]) Values " +
                        "(@ReportParamId,@Text,@GroupingIndex,@GroupIndex) ", sqlConnection)
                    { CommandType = CommandType.Text };
                foreach (var parameter in sqlParameters)
                {
                    if (parameter.Value == null) parameter.Value = DBNull.Value;
                    sqlCommand.Parameters.Add(parameter);
                }
                sqlCommand.ExecuteNonQuery();
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        #endregion

        #region Load from database

        /// <summary>
        /// Returns the names of the zone's reports in name order, or null when the connection
        /// cannot be opened.
        /// </summary>
        private List<string> LoadReportNameListFromDb(long zoneId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);

            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                // Returns null, not an empty list, when the connection cannot be opened.
                return null;
            }

            try
            {
                // zoneId is a long, so concatenating it can only add digits to the query.
                var sqlCommand = new SqlCommand("select rp.Name from ReportGeneratorReport r " +
                            "inner join ReportParams rp on rp.Id = r.Id where r.zoneid = " + zoneId.ToString()
                            + "order by rp.Name ", sqlConnection) { CommandType = CommandType.Text };
                // The reader is closed when the connection is closed in finally.
                var sqlDataReader = sqlCommand.ExecuteReader();
                var list = new List<string>();
                while (sqlDataReader.Read())
                {
                    // A NULL name reads as DBNull, whose ToString is an empty string, so such
                    // reports appear as empty entries.
                    var name = sqlDataReader["Name"].ToString();
                    list.Add(name);
                }
                return list;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Builds an id-to-name map of the zone's reports, keyed by ReportId or by row Id.
        /// </summary>
        private Dictionary<long, string> LoadReportsFromDb(long zoneId, bool isWithReportId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);

            // The dictionary is created before the open, but an open failure returns null rather
            // than this empty instance.
            var dictionary = new Dictionary<long, string>();

            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                // Returns null when the connection cannot be opened. An empty dictionary means no
                // reports were found.
                return null;
            }

            try
            {
                // The query reads both ids, so one statement serves both choices of key.
                var sqlCommand = new SqlCommand("select rp.Name,r.ReportId,r.Id from ReportGeneratorReport r " +
                            "inner join ReportParams rp on rp.Id = r.Id where r.zoneid = " + zoneId.ToString()
                            + "order by rp.Name ", sqlConnection) { CommandType = CommandType.Text };
                // The reader is closed together with the connection in finally.
                var sqlDataReader = sqlCommand.ExecuteReader();

                while (sqlDataReader.Read())
                {
                    var name = sqlDataReader["Name"].ToString();
                    // Dictionary.Add throws on a duplicate key. Keys here are either row Ids or
                    // ReportIds, and saving keeps one row per ReportId.
                    var id = isWithReportId ? (long)sqlDataReader["ReportId"] : (long)sqlDataReader["Id"];
                    dictionary.Add(id, name);
                }
                return dictionary;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// A report is found by zone and name. The table row shares the report's Id, so that Id is
        /// used to load the fields.
        /// </summary>
        private RepGenReport LoadReportFromDbWithZoneIdAndName(long zoneId, string reportName)
        {
            // The params and table objects are created here and filled in place by
            // LoadReportTableAndParams.
            var report = new RepGenReport()
            {
                ReportParams = new RepGenReportParams(),
                ReportGeneratorTable = new RepGenTable(),
                ZoneId = zoneId
            };
            // itemId is the table Id read from the joined row, and it equals the report Id.
            var itemId = LoadReportTableAndParams(zoneId, reportName, report);
            // -1 means either the connection could not be opened or no report has this name in the
            // zone.
            if (itemId == -1) return null;
            // Fields are loaded by that Id, because ReportGeneratorField.TableId holds the report
            // Id.
            LoadFieldsListFromDb(itemId, report);

            return report;
        }

        /// <summary>
        /// Every level of nesting is rebuilt. Fields with no ParentId become top-level fields. Any
        /// other field is attached to the field its ParentId points at.
        /// </summary>
        private void LoadFieldsListFromDb(long tableId, RepGenReport repGenReport)
        {
            // Loads the fields of one table in a single query, attaches filters and formulas to
            // each field, then links children to their parents.
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // tableId is a long, so formatting it into the text can only produce a number.
                var sqlCommand =
                    new SqlCommand(string.Format("Select * from ReportGeneratorField where TableId = {0} ", tableId), sqlConnection)
                    { CommandType = CommandType.Text };
                var sqlDataReader = sqlCommand.ExecuteReader();
                // Top-level fields keyed by their own Id. These become the table's field list.
                var repGenFieldDictionary = new Dictionary<long, RepGenField>();
                // Maps each child field to its parent's Id.
                var repGenFieldDictionaryLinearList = new Dictionary<RepGenField, long?>();
                // Maps each field to its own Id, which is used below to find its children.
                var repGenFieldIdList = new Dictionary<RepGenField, long>();
                while (sqlDataReader.Read())
                {
                    long? parentId = null;
                    if (sqlDataReader["ParentId"] != DBNull.Value)
                        parentId = (long)sqlDataReader["ParentId"];
                    // Id is the bigint identity, so it unboxes to long.
                    var fieldId = (long)sqlDataReader["Id"];
                    // Bit columns go through Convert.ToBoolean, while int columns are unboxed
                    // directly. Width is tinyint and unboxes to byte. The NOT NULL definitions of
                    // these columns are what let the direct unboxing succeed.
                    var repGenField = new RepGenField()
                    {
                        Name = sqlDataReader["Name"].ToString(),
                        Alias = sqlDataReader["Alias"].ToString(),
                        RepGenFormulFieldType = (RepGenFormulFieldType)sqlDataReader["RepGenFormulFieldType"],
                        AggregateFunctionType = (AggregateFunctionType)sqlDataReader["AggregateFunctionType"],
                        AliasByUser = sqlDataReader["AliasByUser"].ToString(),
                        StrDataType = sqlDataReader["StrDataType"].ToString(),
                        DayLength = (int)sqlDataReader["DayLength"],
                        EntityFullName = sqlDataReader["EntityFullName"].ToString(),
                        FieldFormatType = (FieldFormatType)sqlDataReader["FieldFormatType"],
                        IsSelectedField = Convert.ToBoolean(sqlDataReader["IsSelectedField"]),
                        IsSortable = Convert.ToBoolean(sqlDataReader["IsSortable"]),
                        MinLength = (int)sqlDataReader["MinLength"],
                        SortOrder = (int)sqlDataReader["SortOrder"],
                        SortType = (SortType)sqlDataReader["SortType"],
                        TableName = sqlDataReader["TableName"].ToString(),
                        PositionOrder = (int)sqlDataReader["PositionOrder"],
                        Width = (byte)sqlDataReader["Width"],
                        TitleAngle = (int)sqlDataReader["TitleAngle"],
                        IsGroupByField = Convert.ToBoolean(sqlDataReader["IsGroupByField"]),
                        TitleGroupIndex = (int)sqlDataReader["TitleGroupIndex"],
                        IsPrintTitleInGroupHeader = Convert.ToBoolean(sqlDataReader["IsPrintTitleInGroupHeader"]),
                        ColumnTextAlignmentType = (TextAlignmentType)sqlDataReader["ColumnTextAlignmentType"],
                        ValueTextAlignmentType = (TextAlignmentType)sqlDataReader["ValueTextAlignmentType"]
                    };
                    // Filters and formulas each open their own connection while this reader is
                    // still open on another.
                    var repGenFilterList = LoadReportGeneratorFilterFromDb(fieldId);
                    repGenField.FilterList = new List<IReportGeneratorFilter>();
                    repGenField.FilterList.AddRange(repGenFilterList);

                    // The formula load returns null on a failed open in the same way, with the
                    // same effect on AddRange.
                    var repGenFormulFieldList = LoadReportGeneratorCalcFieldFormulaFromDb(fieldId);
                    repGenField.FormulaConditionalList = new List<IReportGeneratorCalcFieldFormula>();
                    repGenField.FormulaConditionalList.AddRange(repGenFormulFieldList);

                    // Children are held back, keyed by their parent id, until every row has been
                    // read, because a child row can come before its parent.
                    repGenFieldIdList.Add(repGenField, fieldId);
                    if (parentId != null) repGenFieldDictionaryLinearList.Add(repGenField, parentId);
                    else repGenFieldDictionary.Add(fieldId, repGenField);
                }
                // Each field receives the children that point at it. A top-level field with no
                // children gets an empty list.
                foreach (var repGenField in repGenFieldIdList)
                {
                    // Matching on the parent Id value gathers the children of this field in the
                    // order the rows were read.
                    var list =
                        repGenFieldDictionaryLinearList.Where(x => x.Value == repGenField.Value).Select(x => x.Key).ToList();
                    if (list.Count == 0 && !repGenFieldDictionary.ContainsKey(repGenField.Value)) continue;
                    // A new list replaces whatever HierarchyFieldList the field had before.
                    repGenField.Key.HierarchyFieldList = new List<IReportGeneratorField>();
                    repGenField.Key.HierarchyFieldList.AddRange(list);
                }
                // Only top-level fields are added. Children can be reached through
                // HierarchyFieldList.
                repGenReport.ReportGeneratorTable.ReportGeneratorFields.AddRange(repGenFieldDictionary.Values.ToList());
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Returns the filters of one field, an empty list when it has none, or null when the
        /// connection cannot be opened.
        /// </summary>
        private List<RepGenFilter> LoadReportGeneratorFilterFromDb(long fieldId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return null;
            }

            try
            {
                var repGenFilterList = new List<RepGenFilter>();
                // fieldId is a long, so formatting it into the text can only produce a number.
                var sqlCommand =
                    new SqlCommand(string.Format("Select * from ReportGeneratorFilter where FieldId = {0} ", fieldId), sqlConnection)
                    { CommandType = CommandType.Text };
                var sqlDataReader = sqlCommand.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    // Description, PersistOn and PersistBy are not read back. NULL text columns
                    // become empty strings.
                    var repGenFilter = new RepGenFilter
                    {
                        DestinationKeyFieldFullName = sqlDataReader["DestinationKeyFieldFullName"].ToString(),
                        DestinationReportGeneratorZoneId = (long)sqlDataReader["DestinationReportGeneratorZoneId"],
                        DestinationResultFieldFullName = sqlDataReader["DestinationResultFieldFullName"].ToString(),
                        FieldAlias = sqlDataReader["FieldAlias"].ToString(),
                        FieldFullName = sqlDataReader["FieldFullName"].ToString(),
                        FieldName = sqlDataReader["FieldName"].ToString(),
                        FilterConditionType = (FilterConditionType)sqlDataReader["FilterConditionType"],
                        FilterDataType = (FilterDataType)sqlDataReader["FilterDataType"],
                        FilterModeType = (FilterModeType)sqlDataReader["FilterModeType"],
                        IsDateType = Convert.ToBoolean(sqlDataReader["IsDateType"]),
                        IsLookupField = Convert.ToBoolean(sqlDataReader["IsLookupField"]),
                        TableName = sqlDataReader["TableName"].ToString(),
                        Value1 = sqlDataReader["Value1"].ToString(),
                        Value2 = sqlDataReader["Value2"].ToString(),
                        GroupIndex = (int)sqlDataReader["GroupIndex"],
                        GroupFilterModeType = (FilterModeType)sqlDataReader["GroupFilterModeType"]
                    };
                    repGenFilterList.Add(repGenFilter);
                }
                return repGenFilterList;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Works like the filter load: it returns a list, possibly empty, or null on a failed open.
        /// </summary>
        private List<RepGenCalcFieldFormul> LoadReportGeneratorCalcFieldFormulaFromDb(long fieldId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return null;
            }

            try
            {
                var list = new List<RepGenCalcFieldFormul>();
                var sqlCommand =
                    new SqlCommand(string.Format("Select * from ReportGeneratorCalcFieldFormula where FieldId = {0} ", fieldId), sqlConnection)
                    { CommandType = CommandType.Text };
                var sqlDataReader = sqlCommand.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    // Description is stored but not read back here.
                    var reportGeneratorCalcFieldFormula = new RepGenCalcFieldFormul()
                    {
                        Alias = sqlDataReader["Alias"].ToString(),
                        ConstantOrOperatorValue = sqlDataReader["ConstantOrOperatorValue"].ToString(),
                        FieldName = sqlDataReader["FieldName"].ToString(),
                        AggregateFunctionType = (AggregateFunctionType)sqlDataReader["AggregateFunctionType"],
                        FormulObjectType = (FormulObjectType)sqlDataReader["FormulObjectType"]
                    };
                    list.Add(reportGeneratorCalcFieldFormula);
                }
                return list;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Returns the column title groups of one report. A reportParamId of -1 matches no rows and
        /// gives an empty list.
        /// </summary>
        private List<IRepGenColumnTitleGroup> LoadReportGeneratorColumnTitleGroupFromDb(long reportParamId)
        {
            var columnTitleGroupList = new List<IRepGenColumnTitleGroup>();
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                // An empty list is returned, not null, when the connection cannot be opened.
                return columnTitleGroupList;
            }

            try
            {
                var sqlCommand =
                    new SqlCommand(string.Format("Select * from ReportGeneratorColumnTitleGroup where ReportParamId = {0} ", reportParamId), sqlConnection)
                    { CommandType = CommandType.Text };
                var sqlDataReader = sqlCommand.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    // The row Id and ReportParamId are not copied to the object.
                    var repGenColumnTitleGroup = new RepGenColumnTitleGroup
                    {
                        GroupIndex = (int)sqlDataReader["GroupIndex"],
                        Text = sqlDataReader["Text"].ToString(),
                        GroupingIndex = (int)sqlDataReader["GroupingIndex"]
                    };
                    columnTitleGroupList.Add(repGenColumnTitleGroup);
                }
            }
            finally
            {
                sqlConnection.Close();

            }
            // Reached after finally when the query ran, even if it found no rows.
            return columnTitleGroupList;
        }

        /// <summary>
        /// Returns the first stored style object of one type for one style, or null.
        /// </summary>
        private IReportGeneratorReportStyleObject LoadReportGeneratorReportStyleObjectsFromDb(long reportParamId, ReportStyleObjectType reportStyleObjectType)
        {
            var sqlConnection = new SqlConnection(ConnectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return null;
            }

            try
            {
                // Both values are numbers, with the enum formatted as its int value, so the text
                // can only contain numbers.
                var sqlCommand =
                    new SqlCommand(
                        string.Format("Select * from ReportGeneratorReportStyleObjects where ReportGeneratorReportStyleId = {0}  and ReportStyleObjectType = {1}", reportParamId, (int)reportStyleObjectType), sqlConnection)
                    { CommandType = CommandType.Text };
                var sqlDataReader = sqlCommand.ExecuteReader();
                // Only the first row for each style object type is read.
                if (sqlDataReader.Read())
                {
                    var repGenReportStyleObject = new RepGenReportStyleObject
                    {
                        FontName = sqlDataReader["FontName"].ToString(),
                        FontSize = (float)Convert.ToDouble(sqlDataReader["FontSize"]),
                        FontColor = (int)sqlDataReader["FontColor"],
                        FontStyleType = (System.Drawing.FontStyle)sqlDataReader["FontStyleType"],
                        BackgroundColor = (int)sqlDataReader["BackgroundColor"],
                        ReportStyleObjectType = (ReportStyleObjectType)sqlDataReader["ReportStyleObjectType"]
                    };
                    return repGenReportStyleObject;
                }
            }
            finally
            {
                sqlConnection.Close();

            }
            // Null when no row of that type exists or the connection could not be opened. The
            // caller then keeps any default object for that type.
            return null;
        }

        /// <summary>
        /// Returns the style of one report, with the stored style objects merged over the defaults
        /// of a new RepGenReportStyle.
        /// </summary>
        private IReportGeneratorReportStyle LoadReportGeneratorReportStyleFromDb(long reportParamId)
        {
            var sqlConnection = new SqlConnection(ConnectionString);

            // The defaults of a new style are returned if the connection cannot be opened or no
            // row exists.
            var reportGeneratorReportStyle = new RepGenReportStyle();
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return reportGeneratorReportStyle;
            }

            try
            {
                var sqlCommand =
                    new SqlCommand(string.Format("Select * from ReportGeneratorReportStyle where Id = {0} ", reportParamId), sqlConnection)
                    { CommandType = CommandType.Text };
                var sqlDataReader = sqlCommand.ExecuteReader();
                // Id is the primary key, so at most one row is read.
                while (sqlDataReader.Read())
                {
                    // A direct cast works because these bit columns are NOT NULL.
                    reportGeneratorReportStyle.IsEvenRowHighlight = (bool)sqlDataReader["IsEvenRowHighlight"];
                    reportGeneratorReportStyle.EvenRowHighlightColor = (int)sqlDataReader["EvenRowHighlightColor"];
                    reportGeneratorReportStyle.IsUseInvertFontColor = (bool)sqlDataReader["IsUseInvertFontColor"];
                }
            }
            finally
            {
                sqlConnection.Close();
            }

            try
            {
                // Each style object type is looked up. A stored object replaces any default object
                // of the same type already in the list.
                foreach (var o in Enum.GetValues(typeof(ReportStyleObjectType)))
                {
                    var reportStyleObject = LoadReportGeneratorReportStyleObjectsFromDb(reportParamId, (ReportStyleObjectType)o);
                    if (reportStyleObject != null)
                    {
                        // Any exception in this loop, from a style object query or from this list,
                        // is swallowed by the catch below. The style is then returned with the
                        // objects merged so far.
                        reportGeneratorReportStyle.ReportGeneratorReportStyleObjects.RemoveAll(
                            x => x.ReportStyleObjectType == reportStyleObject.ReportStyleObjectType);
                        reportGeneratorReportStyle.ReportGeneratorReportStyleObjects.Add(reportStyleObject);
                    }
                }
            }
            catch (Exception)
            {
            }

            return reportGeneratorReportStyle;
        }

        /// <summary>
        /// Fills the report, params and table from one joined row and returns the table Id. It
        /// returns -1 when the connection fails or no row matches.
        /// </summary>
        private long LoadReportTableAndParams(long zoneId, string reportName, RepGenReport repGenReport)
        {
            var sqlConnection = new SqlConnection(ConnectionString);

            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                return -1;
            }

            try
            {
                // The report, params and table are joined on the same Id because all three share
                // the report's key.
                var sqlCommand = new SqlCommand(string.Format("select r.DesignerBytes,r.TitlePic,rp.Name as ReportName,rp.Alias as ReportAlias,rp.IsInsertLineNumber,rp.PageOrientaionType,rp.PaperSizeType,rp.TemplateNameType," +
                            "rp.PageNumberPositionType,rp.Version,rp.IsLoadCustomDesign,rp.IsStartGroupingWithNewPage,rp.IsInsertDateTimeCreate,rp.IsHideHeader,t.Name as TableName,t.Alias as TableAlias,t.Id as TableId," +
                            "rp.IsNotPrintableMasterDataband,rp.Id as ReportParamId, rp.IsFavoriteReport,rp.IsSystemReport,rp.FieldSeparatorForExportTextFile,rp.IsRightToLeft,rp.LineNumberAlias,rp.LineNumberColumnTextAlignmentType,rp.LineNumberValueTextAlignmentType " +
                            " from ReportGeneratorReport r inner join ReportParams rp on rp.Id = r.Id inner join ReportGeneratorTable t on t.Id = r.Id where r.zoneid = {0} and rp.Name = @ReportName order by rp.Name ", zoneId), sqlConnection)
                { CommandType = CommandType.Text };
                // A null name is sent as an empty string.
                sqlCommand.Parameters.Add(new SqlParameter("@ReportName", SqlDbType.NVarChar, 500) { Value = reportName ?? string.Empty });
                var sqlDataReader = sqlCommand.ExecuteReader();
                // Both stay -1 unless a row is read.
                var tableId = -1L;
                var reportParamId = -1L;
                // If more than one row matches, the last row wins. Saving deletes any same-named
                // report in the zone first, which normally keeps one row per name and zone.
                while (sqlDataReader.Read())
                {
                    // NULL designer bytes leave the report's DesignerBytes as the new object had
                    // it.
                    if (sqlDataReader["DesignerBytes"] != DBNull.Value)
                    {
                        var byteArray = (byte[])sqlDataReader["DesignerBytes"];
                        repGenReport.DesignerBytes = byteArray;
                    }
                    if (sqlDataReader["TitlePic"] != DBNull.Value)
                    {
                        repGenReport.TitlePic = (byte[])sqlDataReader["TitlePic"];
                    }
                    repGenReport.ReportParams.Name = sqlDataReader["ReportName"].ToString();
                    repGenReport.ReportParams.Alias = sqlDataReader["ReportAlias"].ToString();
                    repGenReport.ReportParams.IsHideHeader = Convert.ToBoolean(sqlDataReader["IsHideHeader"]);
                    repGenReport.ReportParams.IsInsertDateTimeCreate = Convert.ToBoolean(sqlDataReader["IsInsertDateTimeCreate"]);
                    repGenReport.ReportParams.IsInsertLineNumber = Convert.ToBoolean(sqlDataReader["IsInsertLineNumber"]);
                    repGenReport.ReportParams.IsLoadCustomDesign = Convert.ToBoolean(sqlDataReader["IsLoadCustomDesign"]);
                    repGenReport.ReportParams.IsStartGroupingWithNewPage = Convert.ToBoolean(sqlDataReader["IsStartGroupingWithNewPage"]);
                    repGenReport.ReportParams.PageNumberPositionType = (PageNumberPositionType)sqlDataReader["PageNumberPositionType"];
                    repGenReport.ReportParams.PageOrientaionType = (PageOrientaionType)sqlDataReader["PageOrientaionType"];
                    repGenReport.ReportParams.PaperSizeType = (PaperSizeType)sqlDataReader["PaperSizeType"];
                    repGenReport.ReportParams.TemplateNameType = (TemplateNameType)sqlDataReader["TemplateNameType"];
                    repGenReport.ReportParams.Version = sqlDataReader["Version"].ToString();
                    repGenReport.ReportParams.IsNotPrintableMasterDataband = Convert.ToBoolean(sqlDataReader["IsNotPrintableMasterDataband"]);
                    repGenReport.ReportParams.IsFavoriteReport = Convert.ToBoolean(sqlDataReader["IsFavoriteReport"]);
                    repGenReport.ReportParams.IsSystemReport = Convert.ToBoolean(sqlDataReader["IsSystemReport"]);
                    // A NULL separator, as on rows upgraded from older databases, reads back as an
                    // empty string.
                    repGenReport.ReportParams.FieldSeparatorForExportTextFile = sqlDataReader["FieldSeparatorForExportTextFile"].ToString();
                    repGenReport.ReportParams.IsRightToLeft = Convert.ToBoolean(sqlDataReader["IsRightToLeft"]);
                    repGenReport.ReportParams.LineNumberAlias = sqlDataReader["LineNumberAlias"].ToString();
                    repGenReport.ReportParams.LineNumberColumnTextAlignmentType = (TextAlignmentType)sqlDataReader["LineNumberColumnTextAlignmentType"];
                    repGenReport.ReportParams.LineNumberValueTextAlignmentType = (TextAlignmentType)sqlDataReader["LineNumberValueTextAlignmentType"];
                    repGenReport.ReportGeneratorTable.Alias = sqlDataReader["TableAlias"].ToString();
                    repGenReport.ReportGeneratorTable.Name = sqlDataReader["TableName"].ToString();
                    // TableId is the report Id, since the table row shares the report's key.
                    tableId = (long)sqlDataReader["TableId"];
                    reportParamId = (long)sqlDataReader["ReportParamId"];
                }
                // When no row matched, reportParamId stays -1. These loads then find nothing, and
                // the caller sees tableId -1 and returns null.
                repGenReport.ReportParams.RepGenColumnTitleGroups = LoadReportGeneratorColumnTitleGroupFromDb(reportParamId);
                repGenReport.ReportParams.ReportGeneratorReportStyle = LoadReportGeneratorReportStyleFromDb(reportParamId);
                // The table Id is returned after finally closes this connection.
                return tableId;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        #endregion



    }
}
