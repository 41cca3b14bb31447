/*
 * Gives the caller the signed-in user's context, which is kept as XML in the session under
 * WWPContext. initialize creates an empty context and takes the session. executePrivate then fills
 * the context from the session or, when that fails, from the signed-in user.
 */
namespace GeneXus.Programs.wwpbaseobjects {
   using System;
   using GeneXus.Application;
   using GeneXus.Http;
   using GeneXus.Procedure;
   using GeneXus.Security;
   public class loadwwpcontext : GXProcedure
   {
      public loadwwpcontext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtWWPContext aP0_WWPContext )
      {
         initialize();
         executePrivate();
         aP0_WWPContext=this.AV8WWPContext;
      }

      void executePrivate( )
      {
         // The context kept in the session; when there is none, it is built from the signed-in
         // user and kept there.
         if ( ! AV8WWPContext.FromXml(AV9Session.Get("WWPContext"), null, "", "") )
         {
            AV8WWPContext.gxTpr_Userid = SignedInUser.Id;
            AV8WWPContext.gxTpr_Username = SignedInUser.Name;
            // Storing the context lets later calls in the same session read it back instead of
            // rebuilding it.
            AV9Session.Set("WWPContext", AV8WWPContext.ToXml());
         }
         cleanup();
      }

      public override void initialize( )
      {
         AV8WWPContext = new SdtWWPContext(context);
         AV9Session = context.GetSession();
      }

      private IGxSession AV9Session ;
      private SdtWWPContext AV8WWPContext ;
   }
}
