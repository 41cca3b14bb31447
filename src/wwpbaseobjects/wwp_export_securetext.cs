namespace GeneXus.Programs.wwpbaseobjects {
   using System;
   using GeneXus.Application;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   public class wwp_export_securetext : GXProcedure
   {
      public wwp_export_securetext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Text ,
                           out string aP1_SecuredText )
      {
         this.AV8Text = aP0_Text;
         this.AV9SecuredText = "" ;
         initialize();
         executePrivate();
         aP1_SecuredText=this.AV9SecuredText;
      }

      void executePrivate( )
      {
         // A cell that a spreadsheet would read as a formula gets a leading apostrophe, so it is
         // shown as text. Any other text comes back unchanged.
         AV9SecuredText = AV8Text;
         if ( ( StringUtil.Len( AV8Text) > 0 ) && ( "=+-@\t\r".IndexOf( AV8Text[0]) >= 0 ) )
         {
            AV9SecuredText = "'" + AV8Text;
         }
         cleanup();
      }

      private string AV8Text ;
      private string AV9SecuredText ;
   }
}
