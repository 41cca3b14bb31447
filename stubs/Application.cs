// Stand-in for the application runtime: the context that the project's programs share. A small
// replacement written from the project's calls, not the runtime itself.
namespace GeneXus.Application {
   using System;
   using System.Collections.Generic;
   using System.Globalization;
   using System.Web;
   using GeneXus.Data;
   using GeneXus.Http;

   public interface IGxContext
   {
      HttpContextBase HttpContext { get; }
      Dictionary<string, IGxDataStore> DataStores { get; }
      string wjLoc { get; set; }
      short nUserReturn { get; set; }
      short Gx_err { get; set; }
      LocalUtil localUtil { get; }
      void SetDefaultTheme( string theme );
      string GetCookie( string name );
      void SetCookie( string name, string value, string path, DateTime expires, string domain, bool secure );
      bool GetHttpSecure( );
      IGxDataStore GetDataStore( string name );
      void SetSubmitInitialConfig( IGxContext caller );
      bool WillRedirect( );
      void Redirect( string url );
      bool isAjaxRequest( );
      string GetPhysicalPath( );
      IGxSession GetSession( );
      void CloseConnections( );
   }

   /// <summary>
   /// Bound to the current HTTP request when there is one; otherwise a batch context whose session
   /// lives in memory and whose physical path is the program's folder.
   /// </summary>
   public class GxContext : IGxContext
   {
      HttpContextBase http;
      readonly GxSession batchSession = new GxSession(null);
      readonly Dictionary<string, string> cookiesSet = new Dictionary<string, string>();
      string theme;

      public GxContext( ) : this(System.Web.HttpContext.Current == null ? null : new HttpContextWrapper(System.Web.HttpContext.Current))
      {
      }

      /// <summary>A context bound to the given request; null gives a batch context.</summary>
      public GxContext( HttpContextBase http ) { this.http = http; }

      public HttpContextBase HttpContext => http;
      public Dictionary<string, IGxDataStore> DataStores { get; } = new Dictionary<string, IGxDataStore>();
      /// <summary>When set, the folder that GetPhysicalPath answers instead of the default one.</summary>
      public string PhysicalPath { get; set; }
      public string wjLoc { get; set; } = "";
      public short nUserReturn { get; set; }
      public short Gx_err { get; set; }
      public LocalUtil localUtil { get; } = new LocalUtil();

      public void SetDefaultTheme( string theme ) { this.theme = theme; }

      /// <summary>A cookie set during this request is read back here before the request's own cookies.</summary>
      public string GetCookie( string name )
      {
         if ( cookiesSet.TryGetValue(name, out string value) ) return value;
         return http?.Request.Cookies[name]?.Value ?? "";
      }

      public void SetCookie( string name, string value, string path, DateTime expires, string domain, bool secure )
      {
         cookiesSet[name] = value;
         if ( http != null )
         {
            HttpCookie cookie = new HttpCookie(name, value) { Secure = secure, HttpOnly = true };
            if ( path.Length > 0 ) cookie.Path = path;
            if ( domain.Length > 0 ) cookie.Domain = domain;
            if ( expires != DateTime.MinValue ) cookie.Expires = expires;
            http.Response.Cookies.Add(cookie);
         }
      }

      public bool GetHttpSecure( ) => http != null && http.Request.IsSecureConnection;

      public IGxDataStore GetDataStore( string name ) => DataStores.TryGetValue(name, out IGxDataStore store) ? store : null;

      /// <summary>
      /// Makes this a batch context for a submitted run: it takes the caller's physical path and a
      /// copy of the caller's session values, and no longer touches the caller's request.
      /// </summary>
      public void SetSubmitInitialConfig( IGxContext caller )
      {
         PhysicalPath = caller.GetPhysicalPath();
         IGxSession from = caller.GetSession();
         foreach ( string key in from.Keys ) batchSession.Set(key, from.Get(key));
         http = null;
      }

      public bool WillRedirect( ) => !String.IsNullOrEmpty(wjLoc);

      public void Redirect( string url )
      {
         if ( http != null )
         {
            http.Response.StatusCode = 302;
            http.Response.RedirectLocation = url;
         }
      }

      public bool isAjaxRequest( ) => http != null && http.Request.Headers["X-Requested-With"] == "XMLHttpRequest";

      public string GetPhysicalPath( ) => PhysicalPath ?? (http != null ? http.Request.PhysicalApplicationPath : AppDomain.CurrentDomain.BaseDirectory);

      public IGxSession GetSession( ) => http?.Session != null ? new GxSession(http.Session) : batchSession;

      public void CloseConnections( )
      {
         foreach ( IGxDataStore store in DataStores.Values ) store.Close();
      }
   }

   public class LocalUtil
   {
      // Date format codes: 0 month/day/year, 1 year/month/day, 2 day/month/year; years have four digits.
      static readonly string[] DateOrders = { "MM{0}dd{0}yyyy", "yyyy{0}MM{0}dd", "dd{0}MM{0}yyyy" };

      /// <summary>The date as text in the order of the format code; an empty date gives "".</summary>
      public string DToC( DateTime date, int format, string separator )
      {
         if ( date == DateTime.MinValue ) return "";
         return date.ToString(String.Format(DateOrders[format], "'" + separator + "'"), CultureInfo.InvariantCulture);
      }
   }
}
