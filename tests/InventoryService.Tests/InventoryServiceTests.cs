/*
 * Tests send SOAP envelopes over HTTP to a running inventory service and check its replies against
 * rows they write directly into PostgreSQL. A static constructor seeds one customer for the run,
 * and each test adds inventory rows under run-prefixed product codes before it calls the service.
 * Afterwards the tests read the log rows the service wrote in tbl_zLogs, finding each one by the
 * text that Parameters rebuilds for that call. Every database statement opens its own connection
 * through Command, and Execute, Scalar and Log close that connection when they finish.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Npgsql;
using Xunit;

namespace InventoryService.Tests
{
    // Posts SOAP to the service that `./service.sh start` runs, and seeds and reads its PostgreSQL database.
    public class InventoryServiceTests
    {
        const string Url = "http://127.0.0.1:8080/InventoryService.svc";
        const string Database = "Host=127.0.0.1;Database=promostandard;Username=promostandard;Password=promostandard";
        static readonly XNamespace Ns = "http://www.promostandards.org/WSDL/InventoryService/1.0.0/";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        // Rows of every run get their own codes, so runs never see each other's rows.
        static readonly string Run = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The run prefix makes the customer's email unique, and because the email is part of each
        /// logged Parameters text, log lookups only match this run's calls.
        /// </summary>
        static readonly string Email = "buyer-" + Run + "@example.com";

        /// <summary>
        /// This runs once, before the class's first test, and creates the customer whose password
        /// 'secret' every valid call sends; the "wrong" password case relies on this row.
        /// </summary>
        static InventoryServiceTests()
        {
            Execute("INSERT INTO \"tbl_Customer\" (\"Email\", \"Password\") VALUES (@p0, 'secret')", Email);
        }

        [Fact]
        public void GetFilterValues_ListsTheProductsPartIdsSorted()
        {
            // The rows are inserted out of order (M, XL, L), so the sorted reply shows that the
            // service sorts. The cap row has a different product code and must not appear in it.
            AddInventory(Run + "tee", "M", Run + "tee-m", "Tee", 5);
            AddInventory(Run + "tee", "XL", Run + "tee-xl", "Tee", 1);
            AddInventory(Run + "tee", "L", Run + "tee-l", "Tee", 2);
            AddInventory(Run + "cap", "OS", Run + "cap-os", "Cap", 9);

            var reply = Call("getFilterValues", Email, "secret", Run + "tee");

            // The service echoes the product id upper-cased: if Run is "ab12cd34", the reply holds
            // "AB12CD34TEE".
            Assert.Equal((Run + "tee").ToUpper(), (string)reply.Element(Ns + "productID"));
            Assert.Equal(new[] { Run + "tee-l", Run + "tee-m", Run + "tee-xl" },
                reply.Element(Ns + "FilterSizeArray").Elements(Ns + "filterSize").Select(e => (string)e));
        }

        [Fact]
        public void GetInventoryLevels_ReturnsTheLinesOfProductsContainingTheId()
        {
            // "PC61LS" contains "PC61" and is expected in the reply, while "PC54" is not, which
            // tests the containment match.
            AddInventory(Run + "PC61", "M", Run + "pc61-m", "Core cotton tee, heather grey", 12);
            AddInventory(Run + "PC61LS", "L", Run + "pc61ls-l", "Long sleeve", 3);
            AddInventory(Run + "PC54", "S", Run + "pc54-s", "Other", 1);

            var lines = Call("getInventoryLevels", Email, "secret", Run + "PC61")
                .Element(Ns + "ProductVariationInventoryArray").Elements().ToList();

            // The order of lines is not part of the assertion, so the ids are sorted ordinally
            // before they are compared.
            Assert.Equal(new[] { (Run + "pc61-m").ToUpper(), (Run + "pc61ls-l").ToUpper() },
                lines.Select(l => (string)l.Element(Ns + "partID")).OrderBy(id => id, StringComparer.Ordinal));
            var tee = lines.Single(l => (string)l.Element(Ns + "attributeSize") == "M");
            // "Core cotton tee, hea" is the first 20 characters followed by "...", while the
            // 11-character "Long sleeve" is returned unchanged.
            Assert.Equal("Core cotton tee, hea...", (string)tee.Element(Ns + "partDescription"));
            Assert.Equal("Brand", (string)tee.Element(Ns + "partBrand"));
            Assert.Equal("12", (string)tee.Element(Ns + "quantityAvailable"));
            Assert.Equal("9.99", (string)tee.Element(Ns + "priceVariance"));
            Assert.Equal("Long sleeve", (string)lines.Single(l => l != tee).Element(Ns + "partDescription"));

            // A later call answers from the database as it is then, not from rows an earlier call read.
            Execute("UPDATE \"tbl_Inventory\" SET \"QuantityAvailable\" = 13 WHERE \"PartId\" = @p0", Run + "pc61-m");
            Assert.Contains("13", Call("getInventoryLevels", Email, "secret", Run + "PC61").Descendants(Ns + "quantityAvailable").Select(e => (string)e));

            // A product with no rows still yields one line: the upper-cased id followed by five
            // "-" placeholders.
            var none = Call("getInventoryLevels", Email, "secret", Run + "none").Element(Ns + "ProductVariationInventoryArray").Elements().Single();
            Assert.Equal(new[] { (Run + "none").ToUpper(), "-", "-", "-", "-", "-" }, none.Elements().Select(e => (string)e));
        }

        [Fact]
        public void EveryCall_IsLoggedWithTheCallersAddress()
        {
            Call("getInventoryLevels", Email, "secret", Run + "log1", forwardedFor: "203.0.113.7, 198.51.100.2");
            Call("getInventoryLevels", Email, "secret", Run + "log2");

            var forwarded = Log(Run + "log1");
            Assert.Equal(new object[] { "Inventory", "Success", Email, "203.0.113.7" }, forwarded.Take(4));
            // Date_Created is compared with local time and must fall within the last five minutes.
            Assert.InRange((DateTime)forwarded[4], DateTime.Now.AddMinutes(-5), DateTime.Now);
            Assert.Equal("127.0.0.1", Log(Run + "log2")[3]);
        }

        [Theory]
        [InlineData("getFilterValues")]
        [InlineData("getInventoryLevels")]
        public void BothOperations_CheckVersionCredentialsAndProductId(string operation)
        {
            // Each operation logs under its own Web_Service name, which the count query below
            // filters on.
            var service = operation == "getFilterValues" ? "Inventory - FilterValues" : "Inventory";
            var product = Run + "rules";
            // Each case holds wsVersion, id, password, productId and the expected message. A null
            // id or productId omits that element from the request.
            var cases = new[]
            {
                new[] { "1.0.0", Email, "secret", product, "115: WsVersion not found." },
                new[] { "1.2.1", null, "secret", product, "110: Authentication Credentials Required" },
                new[] { "1.2.1", "nobody-" + Email, "secret", product, "ID nobody-" + Email + " not found." },
                new[] { "1.2.1", Email, "wrong", product, "Authentication Credentials failed" },
                new[] { "1.2.1", Email, "secret", null, "120: The following field(s) are required : wsVersion, id, productId" },
            };
            // Only getFilterValues reports a product with no inventory rows as not found;
            // getInventoryLevels returns placeholder lines for such a product instead.
            if (operation == "getFilterValues")
                cases = cases.Concat(new[] { new[] { "1.2.1", Email, "secret", product, "Product ID not found." } }).ToArray();

            foreach (var c in cases)
            {
                Assert.Equal(c[4], (string)Call(operation, c[1], c[2], c[3], c[0]).Element(Ns + "errorMessage"));
                // Exactly one log row must match each case; count(*) comes back as a bigint, hence
                // 1L. A null email or productId leaves its field in the Parameters text empty.
                Assert.Equal(1L, Scalar("SELECT count(*) FROM \"tbl_zLogs\" WHERE \"Web_Service\" = @p0 AND \"Logs\" = @p1 AND \"Parameters\" = @p2",
                    service, c[4], Parameters(c[0], c[1], c[3])));
            }
        }

        [Fact]
        public void UnexpectedFailure_Answers999AndMailsAReport()
        {
            AddInventory(Run + "broken", "M", Run + "broken-m", "Tee", 1);
            // The literal 1e40 lies far outside the range of .NET's decimal (about 7.9e28), and
            // the test expects this row to send the service down its general error path.
            Execute("UPDATE \"tbl_Inventory\" SET \"QuantityAvailable\" = 1e40 WHERE \"PartId\" = @p0", Run + "broken-m");

            var reply = Call("getInventoryLevels", Email, "secret", Run + "broken");

            const string General = "999: General Error - Contact the System Service Provider";
            Assert.Equal(General, (string)reply.Element(Ns + "errorMessage"));
            Assert.Equal(General, Log(Run + "broken")[1]);
            // The maildir can hold other runs' mails, so the one for this call is chosen by its
            // exact Parameters text.
            var mails = Directory.GetFiles(Path.Combine(RepositoryRoot(), ".run", "maildir", "new")).Select(File.ReadAllText);
            var mail = mails.Single(m => m.Contains("Parameters: " + Parameters("1.2.1", Email, Run + "broken")));
            Assert.Contains("Subject: Web Api Error Report", mail);
            Assert.Contains("To: errors@mailhost.example", mail);
            Assert.Contains("Cc: support@mailhost.example", mail);
        }

        static XElement Call(string operation, string id, string password, string productId, string wsVersion = "1.2.1", string forwardedFor = null)
        {
            // getFilterValues needs a differently named request element. A null child is dropped
            // by XElement, which is how the error cases omit id or productID.
            var request = new XElement(Ns + (operation == "getFilterValues" ? "GetFilterValuesRequest" : "Request"),
                new XElement(Ns + "wsVersion", wsVersion),
                id == null ? null : new XElement(Ns + "id", id),
                new XElement(Ns + "password", password),
                productId == null ? null : new XElement(Ns + "productID", productId));
            using (var client = new WebClient())
            {
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"" + operation + "\"";
                if (forwardedFor != null)
                    client.Headers["X-Forwarded-For"] = forwardedFor;
                var envelope = new XElement(Soap + "Envelope", new XElement(Soap + "Body", request));
                // The reply is the single element inside the SOAP Body.
                return XDocument.Parse(client.UploadString(Url, envelope.ToString())).Root.Element(Soap + "Body").Elements().Single();
            }
        }

        static string Parameters(string wsVersion, string email, string productId)
        {
            // The spacing must match the service's logged text exactly, for example "wsVersion:
            // 1.2.1 |   email: buyer-… |  productid: X |   productidType: ".
            return "wsVersion: " + wsVersion + " |   email: " + email + " |  productid: " + productId + " |   productidType: ";
        }

        static object[] Log(string productId)
        {
            // CommandBehavior.CloseConnection closes the connection that Command opened when the
            // reader is disposed.
            using (var reader = Command("SELECT \"Web_Service\", \"Logs\", \"CustomerEmail\", \"IP_Source\", \"Date_Created\" FROM \"tbl_zLogs\" WHERE \"Parameters\" = @p0",
                Parameters("1.2.1", Email, productId)).ExecuteReader(System.Data.CommandBehavior.CloseConnection))
            {
                Assert.True(reader.Read(), "no log row for " + productId);
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                // A second row would mean a call was logged twice, or that two calls shared the
                // same parameters.
                Assert.False(reader.Read(), "more than one log row for " + productId);
                return row;
            }
        }

        static void AddInventory(string productCode, string size, string partId, string description, decimal quantity)
        {
            // Brand 'Brand' and price '9.99' are fixed for every row, and the inventory tests
            // assert both.
            Execute("INSERT INTO \"tbl_Inventory\" (\"PartId\", \"ProductCode\", \"PartDescription\", \"QuantityAvailable\", \"PartBrand\", \"Price\", \"AttributeSize\") " +
                "VALUES (@p0, @p1, @p2, @p3, 'Brand', '9.99', @p4)", partId, productCode, description, quantity, size);
        }

        static void Execute(string sql, params object[] values)
        {
            // Disposing command.Connection closes the connection that Command opened for this one
            // statement.
            using (var command = Command(sql, values))
            using (command.Connection)
                command.ExecuteNonQuery();
        }

        static object Scalar(string sql, params object[] values)
        {
            using (var command = Command(sql, values))
            using (command.Connection)
                return command.ExecuteScalar();
        }

        static NpgsqlCommand Command(string sql, params object[] values)
        {
            var connection = new NpgsqlConnection(Database);
            connection.Open();
            var command = new NpgsqlCommand(sql, connection);
            // Parameters are named p0, p1, … in argument order, to match @p0, @p1 in the SQL. A
            // decimal is sent as numeric, and everything else, including null, as text.
            for (var i = 0; i < values.Length; i++)
                command.Parameters.Add(new NpgsqlParameter("p" + i, values[i] ?? (object)DBNull.Value) { NpgsqlDbType = values[i] is decimal ? NpgsqlTypes.NpgsqlDbType.Numeric : NpgsqlTypes.NpgsqlDbType.Text });
            return command;
        }

        static string RepositoryRoot()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            // The search climbs from the test binaries' folder until it finds the folder holding
            // service.sh, which the mail check uses as the repository root.
            while (!File.Exists(Path.Combine(folder, "service.sh")))
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            return folder;
        }
    }
}
