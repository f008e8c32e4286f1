// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   /// <summary>
   /// A print set on the engine; sheets are opened from it and it is finished with Close or Cancel.
   /// </summary>
   public interface ISet {
      void UpdateSettings(
         SetAttributes attribs);

      void ClearOutput(
         string out_port,
         IProgressMonitor monitor);

      /// <summary>
      /// The returned sheet travels back as a remote reference; the monitor passed here is the one
      /// that receives that sheet's outcome.
      /// </summary>
      ISheet OpenSheet(
         IProgressMonitor monitor,
         SheetAttributes attribs,
         MediaAttributes media);

      void Close(
         IProgressMonitor monitor,
         SetDelimiter delimiter,
         StackEject mode);

      void Cancel(
         IProgressMonitor monitor,
         bool remove_all);

   }
}
