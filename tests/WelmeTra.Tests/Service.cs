/*
 * Gives the tests a client for the hosted service and direct SQL access to its ZENMEMEX and
 * CCYPAPP databases. Get builds an operation URL from name and value pairs and turns the JSON
 * reply into dictionaries, arrays and numbers, and List narrows that to a list of rows. Sql runs
 * one statement on a new connection, Insert adds an identity read to it, and Branch chains both to
 * create a listing in the two databases with matching ids. Parallel test runs are turned off
 * because all tests share the service, the databases and the mail folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelmeTra.Tests
{
    /// <summary>
    /// The service as a client sees it (http://127.0.0.1:8080, started by scripts/start.sh), and
    /// its databases through the SQL Server stand-in.
    /// </summary>
    public static class Service
    {
        public static object Get(string operation, params string[] query)
        {
            var url = new StringBuilder("http://127.0.0.1:8080/GetFirstMenu.svc/" + operation);
            for (int i = 0; i < query.Length; i += 2)
            {
                // query holds name, value pairs; only the values are escaped, and an odd count
                // throws at query[i + 1].
                url.Append(i == 0 ? '?' : '&').Append(query[i]).Append('=').Append(Uri.EscapeDataString(query[i + 1]));
            }
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Mono's JavaScriptSerializer cannot read WCF's "\/Date(ms+zone)\/"; the milliseconds are enough here.
                string json = Regex.Replace(client.DownloadString(url.ToString()), @"\\/Date\((\d+)[+-]\d{4}\)\\/", "$1");
                // The date rewrite keeps the quotes, so a date arrives as a string of digits;
                // DeserializeObject yields Dictionary<string, object> for objects, object[] for
                // arrays and int or decimal for numbers, which is why tests compare with 4.5m.
                return json == "null" ? null : new JavaScriptSerializer().DeserializeObject(json);
            }
        }

        public static List<Dictionary<string, object>> List(string operation, params string[] query)
        {
            // A null reply makes Cast throw, so tests that expect null call Get instead.
            return ((object[])Get(operation, query)).Cast<Dictionary<string, object>>().ToList();
        }

        /// <summary>Runs one parameterised statement (@p0, @p1, ...) and returns its first value, if any.</summary>
        public static object Sql(string database, string sql, params object[] values)
        {
            using (var connection = new SqlConnection("Data Source=127.0.0.1,1433;Initial Catalog=" + database + ";User ID=welmetra;Password=welmetra"))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // Null values are sent as SQL NULL through DBNull.
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                connection.Open();
                // ExecuteScalar gives the first column of the first row, or null when no row is
                // returned.
                return command.ExecuteScalar();
            }
        }

        /// <summary>Inserts a row and returns the identity it was given.</summary>
        public static int Insert(string database, string sql, params object[] values)
        {
            // SCOPE_IDENTITY in the same batch reads the identity of this insert, not one made by
            // a trigger.
            return Convert.ToInt32(Sql(database, sql + "\nSELECT CONVERT(Int, SCOPE_IDENTITY())", values));
        }

        /// <summary>A listing with one branch at the given point, in both databases; returns the branch id.</summary>
        public static int Branch(string chineseName, string englishName, string city, double latitude, double longitude, string indexCode = null)
        {
            int listID = Insert("ZENMEMEX", "INSERT INTO [dbo].[DALNORIA]([SimplifiedName], [EnglishName]) VALUES (@p0, @p1)", chineseName, englishName);
            int branchID = Insert("ZENMEMEX", "INSERT INTO [dbo].[DALNORIABranch]([ListID], [Street], [City], [Phone], [Latitude], [Longitude]) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                listID, "1 Main St", city, "555-0100", latitude, longitude);
            if (indexCode != null)
            {
                Sql("ZENMEMEX", "INSERT INTO [dbo].[DALNORIAIndex]([ListID], [IndexCode]) VALUES (@p0, @p1)", listID, indexCode);
            }
            // The Business row reuses the branch and listing ids and fixes the state, zip code,
            // tags and opening hours that the listing tests assert.
            Sql("CCYPAPP", "INSERT INTO [dbo].[Business]([BranchID], [ListID], [ChineseName], [EnglishName], [Street], [City], [State], [ZipCode], [Phone], [Tags], [OpenHour], [Latitude], [Longitude]) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                branchID, listID, chineseName, englishName, "1 Main St", city, "CA", "90012", "555-0100", "餐馆", "9-5", latitude, longitude);
            return branchID;
        }
    }
}
