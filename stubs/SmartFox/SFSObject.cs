// Stands in for the SmartFoxServer client's data objects (Sfs2X.Entities.Data): imported by the game, none used.
namespace Sfs2X.Entities.Data
{
    public class SFSObject
    {
    }
}
