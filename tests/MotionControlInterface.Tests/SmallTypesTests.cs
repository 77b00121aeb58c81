using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MotionControlInterface.Drive.Settings;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.Terminal;
using MotionControlInterface.Units;
using MotionControlInterface.utils.gui.ExtendedForms;
using Xunit;

namespace MotionControlInterface.Tests
{
    public class SmallTypesTests
    {
        [Fact]
        public void CommandHistoryBrowsesNewestFirstAndBackToTypedLine()
        {
            CommandHistory history = new CommandHistory();
            history.AddCommandToHistory("first");
            history.AddCommandToHistory("second");
            history.AddCommandToHistory("third");
            history.CurrentCommand = "typed";

            Assert.Equal("third", history.GetNext());
            Assert.Equal("second", history.GetNext());
            Assert.Equal("first", history.GetNext());
            Assert.Equal("first", history.GetNext());
            Assert.Equal("second", history.GetPrevious());
            Assert.Equal("third", history.GetPrevious());
            Assert.Equal("typed", history.GetPrevious());
            Assert.Equal(-1, history.CurrentIndex);

            history.RemoveFromCommandHistory(0);
            Assert.Equal("second", history.GetCommand(0));
            Assert.Equal("second", history.GetNext());
        }

        [Fact]
        public void TextBoxExKeepsOnlyTheNewestTextWithinTheLimit()
        {
            using (TextBoxEx box = new TextBoxEx { Multiline = true })
            {
                box.AppendTextWithLimit("0123456789", 15);
                box.AppendTextWithLimit("abcdefghij", 15);

                Assert.Equal("defghij", box.Text);
            }
        }

        [Fact]
        public void EnumHelperListsMembersWithTheirDescriptionsInValueOrder()
        {
            var list = EnumHelper.ToList(typeof(ControlAlarmsDiagnosis.Alarmtypes));

            var first = (KeyValuePair<Enum, string>)list[0];
            var last = (KeyValuePair<Enum, string>)list[list.Count - 1];
            Assert.Equal(ControlAlarmsDiagnosis.Alarmtypes.ALARM_TYPE_NO, first.Key);
            Assert.Equal("Select an Alarm Type...", first.Value);
            Assert.Equal(ControlAlarmsDiagnosis.Alarmtypes.ALARM_TYPE_DIAGNOSIS_DISAPPEARS, last.Key);
            Assert.Equal("Diagnosis Disappears Alarm", last.Value);
        }

        private class UnitListener : IUnitListener
        {
            public List<KeyValuePair<UnitType, int>> Changes = new List<KeyValuePair<UnitType, int>>();

            public void NotifyUnitChanged(UnitType type, int value)
            {
                Changes.Add(new KeyValuePair<UnitType, int>(type, value));
            }
        }

        [Fact]
        public void ControlUnitsPositionChoiceSetsUnitManagerAndNotifiesListener()
        {
            PositionUnits before = UnitManager.UManager.ActualPositionUnit;
            UnitListener listener = new UnitListener();
            UnitManager.UManager.RegisterListener(listener);
            try
            {
                using (ControlUnits units = new ControlUnits(null, null))
                {
                    ComboBox positionCombo = (ComboBox)typeof(ControlUnits)
                        .GetField("comboBoxPositionUnits", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(units);

                    positionCombo.SelectedIndex = (int)PositionUnits.Degrees;

                    Assert.Equal(PositionUnits.Degrees, UnitManager.UManager.ActualPositionUnit);
                    Assert.Contains(new KeyValuePair<UnitType, int>(UnitType.Position, (int)PositionUnits.Degrees), listener.Changes);
                }
            }
            finally
            {
                UnitManager.UManager.ActualPositionUnit = before;
            }
        }
    }
}
