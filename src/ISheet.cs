// This file has been auto generated from the source: IFInfo.xml.
namespace Ixvera.IFace.PrintI {
   /// <summary>
   /// One physical sheet of a set; front and back pages are added before Close.
   /// </summary>
   public interface ISheet {
      void AddFrontSide(
         PageAttributes attributes);

      void AddBackSide(
         PageAttributes attributes);

      /// <summary>
      /// The flag is sent as is; its meaning is decided by the receiving side.
      /// </summary>
      void Close(
         bool last);

   }
}
