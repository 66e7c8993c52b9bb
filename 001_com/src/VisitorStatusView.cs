/*
 * Shows a visitor's status through a switch and, while the visitor is visiting, drives a countdown
 * bar whose label is the switch's child label. Visits longer than the threshold show as Stay with
 * no countdown. Every other status clears the bar's timer.
 */
using valvanor;
using com.evlalix.network;
using valvanor.scene;
using UnityEngine;

public class VisitorStatusView : MonoBehaviour
{
    public ObjSwitch statusSwitch;
    public TimerBar progressUpdater;

    public void Set(MsgVisitor data)
    {
        statusSwitch.Set(MsgEx.GetStatus(data));
        if (data.GetStatus() == VisitorStatus.Visiting)
        {
            TimerData timer = LocalTime.GetTimer(data);
            // When the time left is above this tick threshold the view shows Stay and runs no
            // countdown.
            if(timer.GetTimeLeftTick() > 360000000000000L)
            {
                statusSwitch.Set(VisitorStatus.Stay);
            }
            else
            {
                progressUpdater.Init(timer);
                progressUpdater.label = statusSwitch.GetComponentInChildren<UILabel>();
            }
        }
        else
        {
            progressUpdater.Init(null);
        }
    }
}
