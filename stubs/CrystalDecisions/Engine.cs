// Stand-in for the Crystal Reports runtime (CrystalDecisions.CrystalReports.Engine): a report is a
// plain-text file, one field a line: "table NAME", "parameter NAME" or "formula NAME".
using CrystalDecisions.Shared;
using System.Collections.Generic;
using System.IO;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        public string FileName { get; private set; }
        public Database Database { get; } = new Database();
        public Dictionary<string, ParameterFieldDefinition> ParameterFields { get; } = new Dictionary<string, ParameterFieldDefinition>();
        public DataDefinition DataDefinition { get; } = new DataDefinition();

        /// <summary>
        /// Throws when the file is missing; a line of another kind is ignored.
        /// </summary>
        public void Load(string filename)
        {
            foreach (string linea in File.ReadAllLines(filename))
            {
                string[] campo = linea.Split(new[] { ' ' }, 2);
                if (campo[0] == "table")
                    Database.Tables.Add(new Table { Name = campo[1] });
                else if (campo[0] == "parameter")
                    ParameterFields[campo[1]] = new ParameterFieldDefinition();
                else if (campo[0] == "formula")
                    DataDefinition.FormulaFields[campo[1]] = new FormulaFieldDefinition();
            }
            FileName = filename;
        }
    }

    public class Database
    {
        public List<Table> Tables { get; } = new List<Table>();
    }

    public class Table
    {
        public string Name { get; set; }
        public TableLogOnInfo LogOnInfo { get; } = new TableLogOnInfo();

        /// <summary>
        /// The login in effect, as "server, database, user"; null until one is applied.
        /// </summary>
        public string Login { get; private set; }

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
            ConnectionInfo c = logOnInfo.ConnectionInfo;
            Login = c.ServerName + ", " + c.DatabaseName + ", " + c.UserID;
        }
    }

    public class ParameterFieldDefinition
    {
        public ParameterValues CurrentValues { get; } = new ParameterValues();
    }

    public class ParameterValues : List<object>
    {
        public void AddValue(object value)
        {
            Add(value);
        }
    }

    public class DataDefinition
    {
        public Dictionary<string, FormulaFieldDefinition> FormulaFields { get; } = new Dictionary<string, FormulaFieldDefinition>();
    }

    public class FormulaFieldDefinition
    {
        public string Text { get; set; }
    }
}
