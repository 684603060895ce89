/*
 * Declares add, get-one, get-all, update and delete for ModeRightInfo records; the tests expect 1
 * from add, update and delete.
 */
using Galratix.Model;
namespace Galratix.IDAL
{
    public interface IModelRight
    {
        int AddModeRight(ModeRightInfo modeRightInfo);
        ModeRightInfo GetOneModeRight(ModeRightInfo modeRightInfo);
        ModeRightInfo[] GetAllModeRight();
        int UdpModeRight(ModeRightInfo modeRightInfo);
        int DelModeRight(ModeRightInfo modeRightInfo);
    }
}
