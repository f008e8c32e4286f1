// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   /// <summary>
   /// Callback interface the printing engine uses to report the outcome of a set or sheet operation
   /// back to the client.
   /// </summary>
   public interface IProgressMonitor {
      void Completed(
         CompleteResult result);

      /// <summary>
      /// Receives a FailedResult, whose marshaller takes no brokers, unlike CompleteResult.
      /// </summary>
      void Failed(
         FailedResult result);

      void Ejected(
         CompleteResult result);

   }
}
