/*
 * Names each call of the print interfaces by one member, grouped by interface (device, device
 * client, suspend client, printer, set, sheet and progress monitor). Within each group the members
 * follow the same order as the methods of that interface in IPrintDevice.cs.
 */
namespace Ixvera.IFace.PrintI
{
    /// <summary>
    /// No member has an explicit value, so they number from 0 in declaration order:
    /// PRINTDEVICE__CONNECT is 0 and PROGRESSMONITOR_EJECTED is 43. Inserting a member shifts every
    /// later value.
    /// </summary>
    public enum FunctionID
    {
          /// <summary>
          /// Members with a double underscore, this one and each group's REMOVE_REF, match no
          /// interface method of that name; every other member matches exactly one method.
          /// </summary>
          PRINTDEVICE__CONNECT
        , PRINTDEVICE__REMOVE_REF
        , PRINTDEVICE_REGISTER_CLIENT
        , PRINTDEVICE_UNREGISTER_CLIENT
        , PRINTDEVICE_REGISTER_SUSPEND_CLIENT
        , PRINTDEVICE_UNREGISTER_SUSPEND_CLIENT
        , PRINTDEVICE_RESET_RECONDITION_ACTION
        , PRINTDEVICECLIENT__REMOVE_REF
        , PRINTDEVICECLIENT_CONNECTED
        , PRINTDEVICECLIENT_DISCONNECTED
        , PRINTDEVICECLIENT_OBSTRUCTED
        , PRINTDEVICECLIENT_OBSTRUCTION_RESOLVED
        , PRINTDEVICECLIENT_PROCESSING_SUSPENDED
        , PRINTDEVICECLIENT_PROCESSING_STARTED
        , PRINTDEVICECLIENT_REVOKE_REQUIRED
        , PRINTERSUSPENDCLIENT__REMOVE_REF
        , PRINTERSUSPENDCLIENT_RUNTIME_CONTRADICTION_LIST_CHANGED
        , PRINTERSUSPENDCLIENT_RECONDITION_ACTION_LIST_CHANGED
        , PRINTER__REMOVE_REF
        , PRINTER_OPEN_SET
        , PRINTER_REVOKE_ALL
        , PRINTER_CANCEL_LAST_SET
        , PRINTER_CANCEL_ALL
        , PRINTER_CLEAR_OUTPUT
        , PRINTER_PAUSE
        , PRINTER_RESUME
        , PRINTER_HOLD_ON_COPY_SET_REQUESTED
        , PRINTER_FORCE_CLOSE_ENGINE_JOB_REQUESTED
        , PRINTER_CONFIRMCONNECTED
        , PRINTER_CONFIRMDISCONNECTED
        , SET__REMOVE_REF
        , SET_UPDATE_SETTINGS
        , SET_CLEAR_OUTPUT
        , SET_OPEN_SHEET
        , SET_CLOSE
        , SET_CANCEL
        , SHEET__REMOVE_REF
        , SHEET_ADD_FRONT_SIDE
        , SHEET_ADD_BACK_SIDE
        , SHEET_CLOSE
        , PROGRESSMONITOR__REMOVE_REF
        , PROGRESSMONITOR_COMPLETED
        , PROGRESSMONITOR_FAILED
        , PROGRESSMONITOR_EJECTED
    }
}
