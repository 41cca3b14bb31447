namespace GeneXus.Programs.wwpbaseobjects {
   using GeneXus.Application;
   using GeneXus.Utils;
   /// <summary>The signed-in user, as the programs of a session see it.</summary>
   public class SdtWWPContext : GxSdtBase
   {
      public SdtWWPContext( IGxContext context ) : base(context)
      {
      }

      public string gxTpr_Userid { get; set; } = "";
      public string gxTpr_Username { get; set; } = "";
   }
}
