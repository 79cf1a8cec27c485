/*
 * Turns a workgroup call's status and direction into localized status text for a one-way
 * multi-binding.
 */
using System;
using System.Windows.Data;
using System.Windows;
using kudu;

namespace Kudu
{
    public class WorkgroupCallStatusToTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // values[0] is the call status and values[1] the call type. Idle, dialing and ringing
            // ignore the type, while an established call takes its text from it; an established
            // call of any other type, or any other status, gives "?".
            if (values[0].Equals(WorkgroupCall.CallStatusEnum.Idle))
                return Kudu.Strings.Strings.workgroup_call_status_idle;
            else if (values[0].Equals(WorkgroupCall.CallStatusEnum.Dialing))
                return Kudu.Strings.Strings.workgroup_call_status_dialing;
            else if (values[0].Equals(WorkgroupCall.CallStatusEnum.Ringing))
                return Kudu.Strings.Strings.workgroup_call_status_ringing;
            else if (values[0].Equals(WorkgroupCall.CallStatusEnum.Established) && values[1].Equals(WorkgroupCall.CallTypeEnum.Incoming))
                return Kudu.Strings.Strings.workgroup_call_status_established_incoming;
            else if (values[0].Equals(WorkgroupCall.CallStatusEnum.Established) && values[1].Equals(WorkgroupCall.CallTypeEnum.Outgoing))
                return Kudu.Strings.Strings.workgroup_call_status_established_outgoing;
            else
                return "?";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
