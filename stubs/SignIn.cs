// Stand-in for the sign-in service, which is not rebuilt here: it names the signed-in user and the
// functionality keys granted to that user, from the settings SignInUserId, SignInUserName and
// SignInGrantedKeys (a comma-separated list). A test's own call may change GrantedKeys.
namespace GeneXus.Security {
   using System;
   using System.Collections.Generic;
   using System.Configuration;
   using System.Linq;

   public static class SignedInUser
   {
      public static string Id => ConfigurationManager.AppSettings["SignInUserId"] ?? "";

      public static string Name => ConfigurationManager.AppSettings["SignInUserName"] ?? "";

      public static HashSet<string> GrantedKeys { get; } = new HashSet<string>(
         (ConfigurationManager.AppSettings["SignInGrantedKeys"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()));

      public static bool Holds( string functionalityKey ) => GrantedKeys.Contains(functionalityKey);
   }
}
