/*
 * Fusing choice by side: None, Both, Front or Back; None is zero.
 */
namespace Ixvera.IFace.PrintI
{
    public enum Fuse
    {
          None
        , Both
        , Front
        , Back
    }
}
