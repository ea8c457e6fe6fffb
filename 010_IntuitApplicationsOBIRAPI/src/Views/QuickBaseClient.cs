// Stand-in for the client of the hosted billing and exception-log database: a plain local store
// of tables in files. It records only what its callers add or edit, and starts empty.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Intuit.Applications.OBIR.API.Views
{
    /// <summary>
    /// Each table (database id) is one XML file of fields and records. A table's fields come from
    /// its schema file, QuickBase\&lt;dbid&gt;.xml in the program's folder; its records are kept
    /// in &lt;local application data&gt;\OBIR\QuickBase\&lt;dbid&gt;.xml. Fields 1 to 4 (date
    /// created, date modified, record id, record owner) are kept by the store. A field is named in
    /// a call by its id (an int or digits) or by its name; records come back keyed by field name,
    /// with checkboxes as bool, dates as DateTime, numbers as decimal and empty fields left out.
    /// A query is a chain of {'field'.OP.'value'} joined by AND, with OP one of EX (is), OAF (on
    /// or after) and OBF (on or before).
    /// </summary>
    public class QuickBaseClient
    {
        /// <summary>
        /// Ids 1 to 4 are written only by AddRecord and EditRecord; WriteFields turns away every id
        /// up to cRecordOwnerFID, so these four must stay the lowest ids.
        /// </summary>
        private const int cDateCreatedFID = 1;
        private const int cDateModifiedFID = 2;
        private const int cRecordIDFID = 3;
        private const int cRecordOwnerFID = 4;
        private const string cSchemaFolder = "QuickBase";

        /// <summary>
        /// Static, so one lock covers every instance in this process and keeps each load, change
        /// and save together; two AddRecord calls therefore cannot pick the same record id.
        /// </summary>
        private static readonly object _FileLock = new object();
        /// <summary>
        /// Written as field 4, the record owner, of each added record.
        /// </summary>
        private readonly string _User;

        private class Field
        {
            public int Id;
            public string Name;
            public FieldType Type;
        }

        public QuickBaseClient(string user, string password)
        {
            _User = user;
        }

        /// <summary>
        /// SaveTable writes only here; LoadTable falls back to the schema folder while a table has
        /// no records file.
        /// </summary>
        private static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Path.Combine("OBIR", cSchemaFolder)); }
        }

        #region Public Methods

        /// <summary>
        /// Any key that names no field, or names fields 1 to 4, throws.
        /// </summary>
        public int AddRecord(string dbid, SortedList fieldsIDandData)
        {
            return AddRecord(dbid, fieldsIDandData, false);
        }

        /// <summary>
        /// Adds a record and returns its record id. With ignoreError, values for fields the table
        /// does not have are left out instead of failing the call.
        /// </summary>
        public int AddRecord(string dbid, SortedList fieldsIDandData, bool ignoreError)
        {
            lock (_FileLock)
            {
                XElement table = LoadTable(dbid);
                // The new id is the highest existing id plus one, or 1 for a table with no
                // records; with records 1, 2 and 5 it is 6.
                int rid = table.Elements("record").Select(r => (int)r.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
                XElement record = new XElement("record", new XAttribute("id", rid));
                Dictionary<int, Field> fields = Fields(table);
                // The invariant sortable pattern lets FromStored read stored dates back whatever
                // the current culture.
                string now = DateTime.Now.ToString("s", CultureInfo.InvariantCulture);
                SetValue(record, cDateCreatedFID, now);
                SetValue(record, cDateModifiedFID, now);
                SetValue(record, cRecordIDFID, rid.ToString(CultureInfo.InvariantCulture));
                SetValue(record, cRecordOwnerFID, _User);
                // If a value fails here, the exception leaves before table.Add and SaveTable, so
                // nothing is stored.
                WriteFields(record, fields, fieldsIDandData, ignoreError);
                table.Add(record);
                // A table loaded from the schema folder is saved to the data folder, so its fields
                // are copied there along with its first record.
                SaveTable(dbid, table);
                return rid;
            }
        }

        public void EditRecord(string dbid, int rid, SortedList fieldsIDandData)
        {
            lock (_FileLock)
            {
                XElement table = LoadTable(dbid);
                XElement record = table.Elements("record").FirstOrDefault(r => (int)r.Attribute("id") == rid);
                if (record == null)
                    throw new OBIRException(OBIRExceptionType.Error, String.Format("No record {0} in database {1}.", rid, dbid));
                // A failing value throws after earlier values were set on the in-memory record,
                // but SaveTable is not reached, so the file keeps its old state.
                WriteFields(record, Fields(table), fieldsIDandData, false);
                SetValue(record, cDateModifiedFID, DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
                SaveTable(dbid, table);
            }
        }

        /// <summary>
        /// Returns the records that match the query, in record id order, and the table's field
        /// names by field id.
        /// </summary>
        public void DoQuery(string dbid, string query, out SortedList[] records, out SortedList fieldName)
        {
            XElement table;
            // Only the load is locked; filtering runs on this loaded copy, so writes made after it
            // are not seen by this call.
            lock (_FileLock)
                table = LoadTable(dbid);

            Dictionary<int, Field> fields = Fields(table);
            fieldName = new SortedList();
            foreach (Field field in fields.Values)
                fieldName.Add(field.Id, field.Name);

            // The query is parsed before the scan, so a bad query or an unknown field throws even
            // when the table has no records.
            List<Func<XElement, bool>> conditions = ParseQuery(query, fields);
            List<SortedList> result = new List<SortedList>();
            foreach (XElement record in table.Elements("record").OrderBy(r => (int)r.Attribute("id")))
            {
                // All is true for an empty list, so a null or empty query returns every record.
                if (!conditions.All(c => c(record)))
                    continue;
                SortedList row = new SortedList();
                foreach (XElement value in record.Elements("f"))
                {
                    Field field;
                    // Values of fields missing from the schema, and empty values, are left out, so
                    // an empty field shows as an absent key; fields 1 to 4 appear only if the
                    // schema lists them.
                    if (fields.TryGetValue((int)value.Attribute("id"), out field) && value.Value.Length > 0)
                        row[field.Name] = FromStored(field, value.Value);
                }
                result.Add(row);
            }
            records = result.ToArray();
        }

        #endregion

        #region Tables

        private static XElement LoadTable(string dbid)
        {
            // Path separators are among the invalid file name characters, so a dbid cannot name a
            // file outside the two folders.
            if (String.IsNullOrEmpty(dbid) || dbid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new OBIRException(OBIRExceptionType.Error, String.Format("Invalid database id '{0}'.", dbid));

            // Stored records come first; the schema file in the program folder is the starting
            // point for a table that has never been saved.
            string path = Path.Combine(DataFolder, dbid + ".xml");
            if (!File.Exists(path))
                path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cSchemaFolder), dbid + ".xml");
            if (!File.Exists(path))
                throw new OBIRException(OBIRExceptionType.Error, String.Format("No database {0}.", dbid));
            return XElement.Load(path);
        }

        private static void SaveTable(string dbid, XElement table)
        {
            Directory.CreateDirectory(DataFolder);
            string path = Path.Combine(DataFolder, dbid + ".xml");
            // Writing to a temporary file first leaves the previous file in place if Save throws.
            string temp = path + ".tmp";
            table.Save(temp);
            if (File.Exists(path))
                File.Delete(path);
            File.Move(temp, path);
        }

        private static Dictionary<int, Field> Fields(XElement table)
        {
            // Duplicate field ids make ToDictionary throw, and an unknown type name makes
            // Enum.Parse throw.
            return table.Elements("field").Select(f => new Field
            {
                Id = (int)f.Attribute("id"),
                Name = (string)f.Attribute("name"),
                Type = (FieldType)Enum.Parse(typeof(FieldType), (string)f.Attribute("type"), true)
            }).ToDictionary(f => f.Id);
        }

        /// <summary>
        /// An int key is an id. A string of digits only (NumberStyles.None allows no sign or
        /// spaces) is parsed as an id, so "6" finds field 6. Anything else is matched against field
        /// names, ignoring case. Returns null when nothing matches.
        /// </summary>
        private static Field FindField(Dictionary<int, Field> fields, object key)
        {
            int fid;
            if (key is int)
                fid = (int)key;
            else if (!Int32.TryParse(Convert.ToString(key, CultureInfo.InvariantCulture), NumberStyles.None, CultureInfo.InvariantCulture, out fid))
                return fields.Values.FirstOrDefault(f => String.Equals(f.Name, Convert.ToString(key), StringComparison.OrdinalIgnoreCase));

            Field field;
            return fields.TryGetValue(fid, out field) ? field : null;
        }

        /// <summary>
        /// Entries go in SortedList key order. An unknown field, or one of ids 1 to 4, is skipped
        /// with ignoreError and otherwise throws, with the entries before it already written to the
        /// record.
        /// </summary>
        private static void WriteFields(XElement record, Dictionary<int, Field> fields, SortedList values, bool ignoreError)
        {
            foreach (DictionaryEntry entry in values)
            {
                Field field = FindField(fields, entry.Key);
                if (field == null || field.Id <= cRecordOwnerFID)
                {
                    if (ignoreError)
                        continue;
                    throw new OBIRException(OBIRExceptionType.Error, String.Format("Field {0} cannot be written.", entry.Key));
                }
                SetValue(record, field.Id, ToStored(field, entry.Value));
            }
        }

        /// <summary>
        /// Replaces the value of an existing f element with this id, or appends a new one; null is
        /// stored as an empty string.
        /// </summary>
        private static void SetValue(XElement record, int fid, string value)
        {
            XElement element = record.Elements("f").FirstOrDefault(f => (int)f.Attribute("id") == fid);
            if (element == null)
                record.Add(element = new XElement("f", new XAttribute("id", fid)));
            element.Value = value ?? String.Empty;
        }

        #endregion

        #region Values

        /// <summary>
        /// These four types are stored and compared as decimals; every type other than these, Date
        /// and Checkbox stays text.
        /// </summary>
        private static bool IsNumber(FieldType type)
        {
            return type == FieldType.Float || type == FieldType.Currency || type == FieldType.Duration || type == FieldType.Rating;
        }

        /// <summary>
        /// Stores a value as invariant text; dates given as text are read in the current culture.
        /// </summary>
        private static string ToStored(Field field, object value)
        {
            // Null and the empty string both store as empty, which DoQuery then leaves out of the
            // row.
            if (value == null || (value is string && ((string)value).Length == 0))
                return String.Empty;
            if (field.Type == FieldType.Date)
                return Convert.ToDateTime(value).ToString("s", CultureInfo.InvariantCulture);
            if (field.Type == FieldType.Checkbox)
                return (value is string && ((string)value == "1" || (string)value == "0") ? (string)value == "1" : Convert.ToBoolean(value)) ? "1" : "0";
            if (IsNumber(field.Type))
                return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
            return Convert.ToString(value);
        }

        private static object FromStored(Field field, string value)
        {
            if (field.Type == FieldType.Date)
                return DateTime.Parse(value, CultureInfo.InvariantCulture);
            if (field.Type == FieldType.Checkbox)
                return value == "1";
            if (IsNumber(field.Type))
                return Decimal.Parse(value, CultureInfo.InvariantCulture);
            return value;
        }

        private static List<Func<XElement, bool>> ParseQuery(string query, Dictionary<int, Field> fields)
        {
            List<Func<XElement, bool>> conditions = new List<Func<XElement, bool>>();
            string rest = (query ?? String.Empty).Trim();
            while (rest.Length > 0)
            {
                // Each condition after the first must be preceded by AND, in any letter case;
                // there is no OR.
                if (conditions.Count > 0)
                {
                    if (!rest.StartsWith("AND", StringComparison.OrdinalIgnoreCase))
                        throw new OBIRException(OBIRExceptionType.Error, "Invalid query: " + query);
                    rest = rest.Substring(3).TrimStart();
                }
                // For {'6'.EX.'1234'}, end is 13, firstDot is 3 and secondDot is 7, giving field
                // "6", operator EX and value "1234"; rest then starts after the closing brace.
                int end = rest.IndexOf("'}", StringComparison.Ordinal);
                int firstDot = rest.IndexOf("'.", StringComparison.Ordinal);
                int secondDot = firstDot < 0 ? -1 : rest.IndexOf(".'", firstDot + 2, StringComparison.Ordinal);
                if (!rest.StartsWith("{'") || end < 0 || secondDot < 0 || secondDot > end)
                    throw new OBIRException(OBIRExceptionType.Error, "Invalid query: " + query);

                Field field = FindField(fields, rest.Substring(2, firstDot - 2));
                if (field == null)
                    throw new OBIRException(OBIRExceptionType.Error, "Unknown field in query: " + query);
                // The operator is upper-cased, so ex works as EX. Condition runs here, so an
                // unknown operator or an unreadable date throws during parsing.
                conditions.Add(Condition(field, rest.Substring(firstDot + 2, secondDot - firstDot - 2).ToUpperInvariant(), rest.Substring(secondDot + 2, end - secondDot - 2), query));
                rest = rest.Substring(end + 2).TrimStart();
            }
            return conditions;
        }

        private static Func<XElement, bool> Condition(Field field, string op, string value, string query)
        {
            // The raw stored text of this field, or empty when the record lacks it.
            Func<XElement, string> stored = r => (string)r.Elements("f").FirstOrDefault(f => (int)f.Attribute("id") == field.Id) ?? String.Empty;
            switch (op)
            {
                case "EX":
                    // The query value goes through ToStored, so a date in the current culture, or
                    // true for a checkbox, meets the stored form; an empty value matches records
                    // where the field is empty or missing.
                    string wanted = ToStored(field, value);
                    if (IsNumber(field.Type) && wanted.Length > 0)
                        return r => stored(r).Length > 0 && Decimal.Parse(stored(r), CultureInfo.InvariantCulture) == Decimal.Parse(wanted, CultureInfo.InvariantCulture);
                    return r => String.Equals(stored(r), wanted, StringComparison.OrdinalIgnoreCase);
                case "OAF":
                case "OBF":
                    // The query date is read once, in the invariant culture. Both sides drop the
                    // time of day, so a record stored late on the queried day still passes OBF for
                    // that day. An empty field never passes.
                    DateTime date = DateTime.Parse(value, CultureInfo.InvariantCulture).Date;
                    return r => stored(r).Length > 0 && (op == "OAF"
                        ? DateTime.Parse(stored(r), CultureInfo.InvariantCulture).Date >= date
                        : DateTime.Parse(stored(r), CultureInfo.InvariantCulture).Date <= date);
                default:
                    throw new OBIRException(OBIRExceptionType.Error, "Unknown operator in query: " + query);
            }
        }

        #endregion
    }
}
