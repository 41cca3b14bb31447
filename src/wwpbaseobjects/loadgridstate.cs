/*
 * Reads the text that the signed-in user has saved under a key in UserCustomValues. execute binds
 * the user's id and the key into cursor 0, copies CustomValue from the first row when there is
 * one, and closes the cursor. executeUdp wraps execute for callers that want a return value.
 * initialize has to run before the cursor, because it creates the provider and the buffer that the
 * cursor fills.
 */
namespace GeneXus.Programs.wwpbaseobjects {
   using System;
   using System.Collections.Generic;
   using System.Data;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Security;
   public class loadgridstate : GXProcedure
   {
      public loadgridstate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_GridStateKey ,
                           out string aP1_GridStateXML )
      {
         this.AV8GridStateKey = aP0_GridStateKey;
         this.AV9GridStateXML = "" ;
         initialize();
         executePrivate();
         aP1_GridStateXML=this.AV9GridStateXML;
      }

      public string executeUdp( string aP0_GridStateKey )
      {
         execute(aP0_GridStateKey, out string aP1_GridStateXML);
         return aP1_GridStateXML;
      }

      void executePrivate( )
      {
         // The value saved for the signed-in user under the key; "" when there is none.
         /* Using cursor P00LG2 */
         pr_default.execute(0, new Object[] {SignedInUser.Id, AV8GridStateKey});
         // Status 101 means no row was read, so the "" set in execute stays. When several rows
         // match, only the first one is used.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV9GridStateXML = P00LG2_A3CustomValue[0];
         }
         pr_default.close(0);
         cleanup();
      }

      public override void initialize( )
      {
         P00LG2_A3CustomValue = new string[] {""} ;
         // The provider writes into this same array through getResults, and executePrivate then
         // reads P00LG2_A3CustomValue[0].
         pr_default = new DataStoreProvider(context, new loadgridstate__default(),
            new Object[][] {
                new Object[] {
               P00LG2_A3CustomValue
               }
            }
         );
      }

      private string AV8GridStateKey ;
      private string AV9GridStateXML ;
      private IDataStoreProvider pr_default ;
      private string[] P00LG2_A3CustomValue ;
   }

   public class loadgridstate__default : DataStoreHelperBase
   {
      public override string getStatement( int cursor ,
                                           Object[] dynConstraints ,
                                           Object[] parms ,
                                           List<Object> bound )
      {
         // parms[0] is the user id and parms[1] is the key; they are bound as @p0 and @p1.
         return "SELECT CustomValue FROM UserCustomValues WHERE UserId = " + Bind(bound, parms[0]) + " and CustomKey = " + Bind(bound, parms[1]);
      }

      public override void getResults( int cursor ,
                                       IDataRecord rs ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = Get(rs, 0, "");
      }
   }
}
