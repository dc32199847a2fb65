/*
 * Image indexes of the network tree (0 PC, 1 receiver, 2 transmitter). TEN_R is the transmitter
 * image, which a relaying parent node also has (frmMenu.ListFilesAndAlarm.cs tests the same walk with index 2).
 */
namespace AnalysisMD
{
    public enum IMG_TREE
    {
        TEN_R = 2,
    }
}
