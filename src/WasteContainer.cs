/*
 * Names waste containers: one printer subsystem entry, WasteToner, followed by finishing component
 * entries, each named by component and model code and mostly by its trimmer, puncher or stapler.
 * Values run from 0 with no gaps, so WasteToner is 0, TrimmerA1 is 1 and StackerStaplerW1Stapler
 * is 24.
 */
namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// Order alone sets the numeric values, so a new container must go at the end to keep existing
    /// values. StackerStaplerW1Puncher at 23 comes before W1Stapler at 24, the reverse of the
    /// stapler then puncher order of the Af to Am pairs.
    /// </summary>
    public enum WasteContainer
    {
        // Printer subsystems
        WasteToner                          // WasteContainerA1
        
        // Finishing Components
        , TrimmerA1                         // TrimmerA1
        , TrimmerD1                         // TrimmerD1
        , TrimmerF1                         // TrimmerF1
        , PerfectBinderB1Trimmer            // PerfectBinderB1Trimmer
        , PerfectBinderC1Trimmer            // PerfectBinderC1Trimmer
        , PerfectBinderD1Trimmer            // PerfectBinderD1Trimmer
        , PuncherA1Puncher                  // PuncherA1Puncher
        , PuncherB1Puncher                  // PuncherB1Puncher
        , StapleFinisherA1Stapler           // StapleFinisherA1Stapler
        , StapleFinisherA1Puncher           // StapleFinisherA1Puncher
        , BookletFinisherA1Trimmer          // BookletFinisherA1Trimmer
        , BookletFinisherA1Stapler          // BookletFinisherA1StitchStapler
        , BookletFinisherA1Puncher          // BookletFinisherA1Puncher
        , StackerStaplerAfStapler           // StackerStaplerAfStapler
        , StackerStaplerAfPuncher           // StackerStaplerAfPuncher
        , StackerStaplerAjStapler           // StackerStaplerAjStapler
        , StackerStaplerAjPuncher           // StackerStaplerAjPuncher
        , StackerStaplerAkStapler           // StackerStaplerAkStapler
        , StackerStaplerAkPuncher           // StackerStaplerAkPuncher
        , StackerStaplerAmStapler           // StackerStaplerAmStapler
        , StackerStaplerAmPuncher           // StackerStaplerAmPuncher
        , StackerStaplerT1Puncher           // StackerStaplerT1Puncher
        , StackerStaplerW1Puncher           // StackerStaplerW1Puncher
        , StackerStaplerW1Stapler           // StackerStaplerW1Stapler
    }
}
