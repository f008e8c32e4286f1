/*
 * Feed direction choices Lef and Sef; Lef is zero and so the default.
 */
namespace Ixvera.IFace.PrintI
{
    public enum FeedDirection
    {   
          Lef
        , Sef
    } 
}
