/*
 * These tests reset the two tables to five known rows and grant the export's functionality key
 * before each test, then run tiposotdestinoswwexportcsv and check the CSV it writes. Most tests
 * put a grid state and a column selector into the session, execute the export against a fresh
 * temporary folder and read back the single file it leaves there. Other tests call the running
 * host over HTTP, submit the export to run in the background and poll for its file, or run it
 * inside a test request to see redirects and error text. Tests run one at a time because they
 * share the database and the static GrantedKeys set.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using GeneXus.Security;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TiposOTDestinos.Tests
{
   /// <summary>The export's jobs and the rules they rest on, against the database and the host that scripts/start.sh starts.</summary>
   public class ExportTests : IDisposable
   {
      /// <summary>
      /// The header of the default layout; several tests compare whole lines against it.
      /// </summary>
      const string Header = "Pais Código;Descripcion;Estado;CarAdvisor;OT Destino;Fecha Desde Car;Usuario;Fecha;Hora";
      /// <summary>
      /// xUnit builds a new instance for each test, so each test gets its own empty folder under
      /// the temp path, which Dispose deletes with its contents.
      /// </summary>
      readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

      public ExportTests()
      {
         // Insert values run country, ID, description, CarAdvisor, state, then the audit fields;
         // only row 7 has dates, a user and a time. The descriptions '=1+1' and 'Sur;Norte' show
         // how the export escapes a leading '=' and a semicolon, and AR and CH stay out of the
         // default rows.
         Sql("DELETE FROM TiposOTDestinos; DELETE FROM UserCustomValues; INSERT INTO TiposOTDestinos VALUES "
            + "('CL', 7, 'Norte', 1, 0, '2024-03-05', 'ana', '2024-03-06', '10:30'), ('CL', 12, '=1+1', 0, 1, NULL, NULL, NULL, NULL), "
            + "('CL', 3, 'Sur;Norte', 2, 1, NULL, NULL, NULL, NULL), ('AR', 1, 'Norte', 0, 0, NULL, NULL, NULL, NULL), ('CH', 5, 'Centro', 0, 0, NULL, NULL, NULL, NULL)");
         // GrantedKeys is static and outlives each test, so adding the key here restores it after
         // the test that removes it; adding a key already present changes nothing.
         SignedInUser.GrantedKeys.Add("tiposotdestinosww_Execute");
      }

      public void Dispose( ) => Directory.Delete(folder, true);

      static void Sql( string sql, params object[] values )
      {
         using ( NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString) )
         {
            connection.Open();
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            for ( int i = 0 ; i < values.Length ; i++ ) command.Parameters.AddWithValue("p" + i, values[i]);
            command.ExecuteNonQuery();
         }
      }

      /// <summary>
      /// Saved values belong to the user 'admin'; Export's session values override them.
      /// </summary>
      static void Save( string key, string xml ) => Sql("INSERT INTO UserCustomValues VALUES ('admin', @p0, @p1)", key, xml);

      /// <summary>
      /// OrderedBy 0 and ascending are the defaults that give rows in key order.
      /// </summary>
      static string State( string filterValues = "", string dynamicFilters = "", int orderedBy = 0, bool descending = false ) =>
         $"<WWPGridState><OrderedBy>{orderedBy}</OrderedBy><OrderedDsc>{descending.ToString().ToLower()}</OrderedDsc>"
         + $"<FilterValues>{filterValues}</FilterValues><DynamicFilters>{dynamicFilters}</DynamicFilters></WWPGridState>";

      static string Value( string name, string value ) => $"<FilterValue><Name>{name}</Name><Value>{value}</Value></FilterValue>";

      static string Filter( string selected, int op, string value ) => $"<DynamicFilter><Selected>{selected}</Selected><Operator>{op}</Operator><Value>{value}</Value></DynamicFilter>";

      static string Column( string name, bool visible, int order ) => $"<Column><ColumnName>{name}</ColumnName><IsVisible>{visible.ToString().ToLower()}</IsVisible><Order>{order}</Order></Column>";

      GxContext NewContext( )
      {
         // The export writes its file below PhysicalPath, which is the test's own folder.
         GxContext context = new GxContext { PhysicalPath = folder };
         DataStoreUtil.LoadDataStores(context);
         return context;
      }

      /// <summary>Runs the export as another program calls it and answers the lines of the file it wrote.</summary>
      string[] Export( string gridState = "", string columns = "" )
      {
         GxContext context = NewContext();
         context.GetSession().Set("TiposOTDestinosWWGridState", gridState);
         context.GetSession().Set("TiposOTDestinosWWColumnsSelector", columns);
         new tiposotdestinoswwexportcsv(context).execute();
         context.CloseConnections();
         // Single throws unless exactly one CSV exists, so the export must write one file per run;
         // deleting it lets a later Export in the same test find only its own.
         string file = Directory.GetFiles(folder, "*.csv").Single();
         string[] lines = File.ReadAllLines(file);
         File.Delete(file);
         return lines;
      }

      /// <summary>The rows of an export with the default layout, as country and ID.</summary>
      string Rows( string gridState ) => String.Join(" ", Export(gridState).Skip(1).Select(l => l.Split(';')[0] + l.Split(';')[4].Trim()));

      [Fact]
      public void HttpGetAnswersTheCsvAsAnAttachment( )
      {
         // The port comes from PORT, or 8080 when that is unset.
         HttpWebRequest request = WebRequest.CreateHttp($"http://127.0.0.1:{Environment.GetEnvironmentVariable("PORT") ?? "8080"}/tiposotdestinoswwexportcsv.aspx");
         using ( HttpWebResponse response = (HttpWebResponse)request.GetResponse() )
         using ( StreamReader reader = new StreamReader(response.GetResponseStream()) )
         {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.StartsWith("text/csv", response.ContentType);
            Assert.Equal("attachment;filename=TiposOTDestinosWWExportCSV.csv", response.Headers["Content-Disposition"]);
            Assert.Contains("GX_SESSION_ID=", response.Headers["Set-Cookie"]);
            string[] lines = reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(Header, lines[0]);
            // A fresh session holds no grid state, so only the three CL rows come back, as in the
            // unfiltered Rows call.
            Assert.Equal(new[] { "CL", "CL", "CL" }, lines.Skip(1).Select(l => l.Split(';')[0]));
         }
      }

      [Fact]
      public void CalledWithAContextTheSessionValuesWinOverTheSavedOnes( )
      {
         Save("TiposOTDestinosWWGridState", State(Value("TFTBCOUNTRY_SEL", "AR")));
         Save("TiposOTDestinosWWColumnsSelector", "<WWPColumnsSelector><Columns>" + Column("tbCountry", false, 1) + "</Columns></WWPColumnsSelector>");
         // The saved state would select AR and the saved layout would hide the country column, but
         // the session values win: only state 1 rows (3 and 12) remain, Descripcion leads, and the
         // country and state columns are absent.
         string[] lines = Export(State(Value("TFOTDESTINOSESTADO_SEL", "[1]")),
            "<WWPColumnsSelector><Columns><Column><ColumnName>OTDestinosDesc</ColumnName><DisplayName>Descripcion</DisplayName><IsVisible>true</IsVisible><Order>1</Order></Column></Columns></WWPColumnsSelector>");
         Assert.Equal(new[] { "Descripcion;CarAdvisor;OT Destino;Fecha Desde Car;Usuario;Fecha;Hora", "Sur,Norte;2;   3;;;;", "'=1+1;0;  12;;;;" }, lines);
      }

      [Fact]
      public void SubmittedRunWritesItsFileInTheBackground( )
      {
         GxContext caller = NewContext();
         caller.GetSession().Set("TiposOTDestinosWWGridState", State(Value("TFOTDESTINOSESTADO_SEL", "[0]")));
         new tiposotdestinoswwexportcsv(caller).executeSubmit();
         string[] lines = new string[0];
         // executeSubmit can return before the file exists, so this waits in 100 ms steps, up to
         // about 30 seconds, until a header and one row are there.
         for ( int i = 0 ; i < 300 && lines.Length < 2 ; i++ )
         {
            Thread.Sleep(100);
            lines = Directory.GetFiles(folder, "*.csv").SelectMany(File.ReadAllLines).ToArray();
         }
         // State [0] selects only row 7, the one row whose state is 0.
         Assert.Equal(new[] { Header, "CL;Norte;Activo;1;   7;05/03/2024;ana;06/03/2024;10:30" }, lines);
      }

      [Fact]
      public void DynamicFiltersSelectRowsByDescriptionAndState( )
      {
         // Operator 0 matches only the description Norte; operator 1 also matches Sur;Norte.
         Assert.Equal("CL7", Rows(State(dynamicFilters: Filter("OTDESTINOSDESC", 0, "Norte"))));
         Assert.Equal("CL3 CL7", Rows(State(dynamicFilters: Filter("OTDESTINOSDESC", 1, "Norte"))));
         Assert.Equal("CL3 CL12", Rows(State(dynamicFilters: Filter("OTDESTINOSESTADO", 0, "1"))));
         // Several filters must all hold: row 3 contains Norte and has state 1, while row 7 has
         // state 0.
         Assert.Equal("CL3", Rows(State(dynamicFilters: Filter("OTDESTINOSDESC", 1, "Norte") + Filter("OTDESTINOSESTADO", 0, "1"))));
         // Adding the exact Norte filter rejects row 3 too, leaving no rows.
         Assert.Equal("", Rows(State(dynamicFilters: Filter("OTDESTINOSDESC", 1, "Norte") + Filter("OTDESTINOSESTADO", 0, "1") + Filter("OTDESTINOSDESC", 0, "Norte"))));
      }

      [Fact]
      public void ColumnFiltersPreferTheSelectedValueToTheFreeText( )
      {
         Assert.Equal("CL3 CL7 CL12", Rows(State()));
         // A selected value wins over the free text: AR is taken and the text C is ignored.
         Assert.Equal("AR1", Rows(State(Value("TFTBCOUNTRY", "C") + Value("TFTBCOUNTRY_SEL", "AR"))));
         // An empty selection lets the text C through, bringing CH5 in before the CL rows.
         Assert.Equal("CH5 CL3 CL7 CL12", Rows(State(Value("TFTBCOUNTRY", "C") + Value("TFTBCOUNTRY_SEL", ""))));
         // The text Nor matches Norte but not Sur;Norte.
         Assert.Equal("CL7", Rows(State(Value("TFOTDESTINOSDESC", "Nor"))));
         Assert.Equal("CL12", Rows(State(Value("TFOTDESTINOSDESC", "Nor") + Value("TFOTDESTINOSDESC_SEL", "=1+1"))));
         Assert.Equal("CL3 CL12", Rows(State(Value("TFOTDESTINOSESTADO_SEL", "[1]"))));
      }

      [Fact]
      public void OrderFollowsTheGridStateWithKeyOrderForTies( )
      {
         // Ordering by state puts row 7 (state 0) first; rows 3 and 12 tie on state 1 and keep key
         // order.
         Assert.Equal("CL7 CL3 CL12", Rows(State(orderedBy: 3)));
         // Descending reverses the state order only; the tied rows 3 and 12 stay ascending by key.
         Assert.Equal("CL3 CL12 CL7", Rows(State(orderedBy: 3, descending: true)));
         // Country descending puts CL before CH, with CL rows still ascending by ID.
         Assert.Equal("CL3 CL7 CL12 CH5", Rows(State(Value("TFTBCOUNTRY", "C") + Value("TFTBCOUNTRY_SEL", ""), orderedBy: 1, descending: true)));
      }

      [Fact]
      public void SavedColumnLayoutIsMergedIntoTheDefaults( )
      {
         Save("TiposOTDestinosWWColumnsSelector", "<WWPColumnsSelector><Columns>" + Column("tbCountry", true, 2) + Column("OTDestinosDesc", true, 1) + Column("OTDestinosEstado", false, 3) + "</Columns></WWPColumnsSelector>");
         // Saved orders put Descripcion before Pais Código, the hidden state column drops out, and
         // columns the layout omits follow in their default order.
         Assert.Equal("Descripcion;Pais Código;CarAdvisor;OT Destino;Fecha Desde Car;Usuario;Fecha;Hora", Export()[0]);
      }

      [Fact]
      public void CellsAreLabelledPaddedDatedAndSecured( )
      {
         // In key order 3, 7, 12: state 0 reads Activo and 1 Bloqueado, IDs are right-aligned to
         // four characters, dates read day/month/year, a semicolon in text becomes a comma, and a
         // leading '=' gets an apostrophe.
         Assert.Equal(new[] { Header, "CL;Sur,Norte;Bloqueado;2;   3;;;;", "CL;Norte;Activo;1;   7;05/03/2024;ana;06/03/2024;10:30", "CL;'=1+1;Bloqueado;0;  12;;;;" }, Export());
         // State 2 has no label, so the leading state column of the next export is empty.
         Sql("UPDATE TiposOTDestinos SET OTDestinosEstado = 2 WHERE OTDestinosID = 7");
         Save("TiposOTDestinosWWColumnsSelector", "<WWPColumnsSelector><Columns>" + Column("OTDestinosEstado", true, 1) + Column("tbCountry", true, 2) + "</Columns></WWPColumnsSelector>");
         Assert.Contains(";CL;Norte;1;   7;05/03/2024;ana;06/03/2024;10:30", Export());
      }

      /// <summary>A request's response, as the export writes it.</summary>
      class Response : HttpResponseBase
      {
         public readonly StringWriter Text = new StringWriter();
         /// <summary>
         /// Starting at 200 makes a change to 302 by the export visible.
         /// </summary>
         public override int StatusCode { get; set; } = 200;
         public override string RedirectLocation { get; set; }
         public override void Write( string s ) => Text.Write(s);
      }

      class Request : HttpContextBase
      {
         readonly Response response = new Response();
         public override HttpResponseBase Response => response;
         /// <summary>
         /// The request offers neither a session nor an application instance.
         /// </summary>
         public override HttpSessionStateBase Session => null;
         public override HttpApplication ApplicationInstance => null;
      }

      /// <summary>Runs the export with a context bound to a request of its own, and answers its response.</summary>
      Response ExportInRequest( string physicalPath, out GxContext context )
      {
         context = new GxContext(new Request()) { PhysicalPath = physicalPath };
         DataStoreUtil.LoadDataStores(context);
         new tiposotdestinoswwexportcsv(context).execute();
         context.CloseConnections();
         // The cast holds because the Request built here answers its own Response.
         return (Response)context.HttpContext.Response;
      }

      [Fact]
      public void WithoutTheFunctionalityKeyNoFileIsWrittenAndARedirectIsRequested( )
      {
         // The next test's constructor adds the key back.
         SignedInUser.GrantedKeys.Remove("tiposotdestinosww_Execute");
         Response response = ExportInRequest(folder, out GxContext context);
         Assert.Equal(302, response.StatusCode);
         Assert.Equal("notauthorized.aspx", response.RedirectLocation);
         // The refused export writes nothing into the folder.
         Assert.Empty(Directory.GetFiles(folder));
      }

      [Fact]
      public void WhenTheFileCannotBeCreatedTheAnswerIsTheErrorText( )
      {
         // The physical path names a folder that is never created, so creating the file fails.
         string answer = ExportInRequest(Path.Combine(folder, "missing"), out GxContext context).Text.ToString();
         Assert.Contains(Path.Combine(folder, "missing"), answer);
         Assert.DoesNotContain("Pais", answer);
         Assert.Equal(1, context.nUserReturn);
      }
   }
}
