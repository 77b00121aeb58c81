using System;
using System.Collections.Generic;
using MotionControlInterface.Drive.Settings;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.Terminal;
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

                Assert.Equal("56789abcdefghij", box.Text);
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
    }
}
