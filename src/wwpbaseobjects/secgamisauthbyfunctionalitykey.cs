namespace GeneXus.Programs.wwpbaseobjects {
   using System;
   using System.Configuration;
   using GeneXus.Application;
   using GeneXus.Procedure;
   using GeneXus.Security;
   public class secgamisauthbyfunctionalitykey : GXProcedure
   {
      public secgamisauthbyfunctionalitykey( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_FunctionalityKey ,
                           out bool aP1_IsAuthorized )
      {
         this.AV8FunctionalityKey = aP0_FunctionalityKey;
         this.AV9IsAuthorized = false ;
         initialize();
         executePrivate();
         aP1_IsAuthorized=this.AV9IsAuthorized;
      }

      void executePrivate( )
      {
         // The sign-in service tells whether the signed-in user holds the key. When not, a
         // redirect to the not-authorized address of the settings is requested; the caller
         // carries it out.
         AV9IsAuthorized = SignedInUser.Holds( AV8FunctionalityKey);
         if ( ! AV9IsAuthorized )
         {
            context.wjLoc = ConfigurationManager.AppSettings["NotAuthorizedUrl"];
         }
         cleanup();
      }

      private string AV8FunctionalityKey ;
      private bool AV9IsAuthorized ;
   }
}
