/*
 * Four access levels, with None first as the default value 0.
 */
namespace Obtato.Drive.Client.Model.Presentation.Managements.Enums
{
    public enum ObtatoDriveAccessRight
    {
        None,
        Full,
        NoDelete,
        NoAccess

    }
}
