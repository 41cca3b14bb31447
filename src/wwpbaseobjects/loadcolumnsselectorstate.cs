/*
 * Returns the column layout text saved under a key by reading it through loadgridstate. The caller
 * gets "" when nothing is stored for that key.
 */
namespace GeneXus.Programs.wwpbaseobjects {
   using System;
   using GeneXus.Application;
   using GeneXus.Procedure;
   public class loadcolumnsselectorstate : GXProcedure
   {
      public loadcolumnsselectorstate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ColumnsSelectorKey ,
                           out string aP1_ColumnsSelectorXML )
      {
         this.AV8ColumnsSelectorKey = aP0_ColumnsSelectorKey;
         this.AV9ColumnsSelectorXML = "" ;
         initialize();
         executePrivate();
         // The out value is copied only after executePrivate has run, so a key with nothing saved
         // hands back "".
         aP1_ColumnsSelectorXML=this.AV9ColumnsSelectorXML;
      }

      void executePrivate( )
      {
         // A column layout is saved like a grid state: under its key, for the signed-in user.
         AV9ColumnsSelectorXML = new loadgridstate(context).executeUdp( AV8ColumnsSelectorKey);
         cleanup();
      }

      private string AV8ColumnsSelectorKey ;
      private string AV9ColumnsSelectorXML ;
   }
}
