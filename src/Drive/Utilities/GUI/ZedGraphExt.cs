/*
 * Extension methods that give scope channels their own Y axes on the left or right side of a
 * ZedGraph pane and attach curves to them. addAxis appends an axis with auto scaling, 10-point
 * fonts, a major grid only and tics on one side. assignCurveToAxis binds a curve to the last axis
 * in the chosen list. An axis must therefore be added before its curve is assigned if the curve is
 * to get an axis of its own.
 */
using System.Windows.Forms;
using ZedGraph;
using System.Drawing;

namespace MotionControlInterface.Drive.Utilities.GUI
{
    static class ZedGraphExt
    {
        public enum AxisLocation
        {
            NEW_AXIS_LEFT,
            NEW_AXIS_RIGHT,
            ADD_AXIS_LEFT,
            ADD_AXIS_RIGHT,
            X_AXIS
        }

        public static void addAxis(this ZedGraphControl scopeGraph, bool left, string channelName)
        {
            if (left)
            {
                // With an empty list, AddYAxis creates and appends the axis. GraphPane.YAxis then
                // refers to the first list entry, which is that new axis, so it is styled in
                // place.
                if (scopeGraph.GraphPane.YAxisList.Count == 0)
                {
                    scopeGraph.GraphPane.AddYAxis(channelName); ;
                    scopeGraph.GraphPane.YAxis.Scale.MaxAuto = true;
                    scopeGraph.GraphPane.YAxis.Scale.MinAuto = true;
                    scopeGraph.GraphPane.YAxis.Title.FontSpec.Size = 10;
                    scopeGraph.GraphPane.YAxis.Scale.FontSpec.Size = 10;
                    scopeGraph.GraphPane.YAxis.MinorGrid.IsVisible = false;
                    scopeGraph.GraphPane.YAxis.MajorGrid.IsVisible = true;
                    scopeGraph.GraphPane.YAxis.MajorTic.IsOpposite = false;
                    scopeGraph.GraphPane.YAxis.MinorTic.IsOpposite = false;
                    scopeGraph.GraphPane.YAxis.IsVisible = true;
                }
                else
                {
                    // Later left axes are built by hand and appended, so an axis's position in
                    // YAxisList follows the order of addAxis calls for the left side.
                    YAxis temp = new YAxis(channelName);

                    temp.Scale.MaxAuto = true;
                    temp.Scale.MinAuto = true;
                    temp.Title.FontSpec.Size = 10;
                    temp.Scale.FontSpec.Size = 10;
                    temp.MinorGrid.IsVisible = false;
                    temp.MajorGrid.IsVisible = true;
                    temp.MajorTic.IsOpposite = false;
                    temp.MinorTic.IsOpposite = false;
                    temp.IsVisible = true;

                    scopeGraph.GraphPane.YAxisList.Add(temp);
                }
            }
            else
            {
                // Mirrors the left branch for the right side: the first axis comes from AddY2Axis
                // and is styled through GraphPane.Y2Axis, and later ones are appended to
                // Y2AxisList.
                if (scopeGraph.GraphPane.Y2AxisList.Count == 0)
                {
                    scopeGraph.GraphPane.AddY2Axis(channelName);
                    scopeGraph.GraphPane.Y2Axis.Scale.MaxAuto = true;
                    scopeGraph.GraphPane.Y2Axis.Scale.MinAuto = true;
                    scopeGraph.GraphPane.Y2Axis.Title.FontSpec.Size = 10;
                    scopeGraph.GraphPane.Y2Axis.Scale.FontSpec.Size = 10;
                    scopeGraph.GraphPane.Y2Axis.MinorGrid.IsVisible = false;
                    scopeGraph.GraphPane.Y2Axis.MajorGrid.IsVisible = true;
                    scopeGraph.GraphPane.Y2Axis.MajorTic.IsOpposite = false;
                    scopeGraph.GraphPane.Y2Axis.MinorTic.IsOpposite = false;
                    scopeGraph.GraphPane.Y2Axis.IsVisible = true;
                }
                else
                {
                    Y2Axis temp = new Y2Axis(channelName);
                    temp.Scale.MaxAuto = true;
                    temp.Scale.MinAuto = true;
                    temp.Title.FontSpec.Size = 10;
                    temp.Scale.FontSpec.Size = 10;
                    temp.MinorGrid.IsVisible = false;
                    temp.MajorGrid.IsVisible = true;
                    temp.MajorTic.IsOpposite = false;
                    temp.MinorTic.IsOpposite = false;
                    temp.IsVisible = true;

                    scopeGraph.GraphPane.Y2AxisList.Add(temp);
                }
            }
        }

        public static void assignCurveToAxis(this ZedGraphControl scopeGraph, LineItem curve, bool left, string channelName)
        {

            // A left axis named after this channel is created even when the curve goes to the
            // right side.
            if (scopeGraph.GraphPane.YAxisList.Count == 0)
            {
                addAxis(scopeGraph, true, channelName);
            }

            if (left)
            {
                // Binds to the most recently added axis; with three left axes, YAxisIndex becomes
                // 2. Two assignments with no addAxis between them put both curves on the same
                // axis.
                curve.YAxisIndex = scopeGraph.GraphPane.YAxisList.Count - 1;
                curve.IsY2Axis = false;
            }
            else
            {
                if (scopeGraph.GraphPane.Y2AxisList.Count == 0)
                {
                    addAxis(scopeGraph, false, channelName);
                }

                curve.YAxisIndex = scopeGraph.GraphPane.Y2AxisList.Count - 1;
                curve.IsY2Axis = true;
            }
        }
    }
}
