/*
 * Computes chart height as heightPerRow per row with a floor of minHeight. For example, 2 rows
 * give 200 and 5 rows give 300.
 */
namespace Obvilix.RightClickTools.WPF.Charts
{
    public static class ChartLogic
    {
        public static int CalculateHeight(int rows, int heightPerRow = 60, int minHeight = 200)
        {
            if ((rows * heightPerRow) > minHeight) {
                return (rows * heightPerRow);
            } else {
                return minHeight;
            }
            
        }
    }
}
