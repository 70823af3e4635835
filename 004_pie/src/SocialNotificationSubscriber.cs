/*
 * Lets callers push social notifications into the model. Each account and notification ID pair is
 * wrapped in a SocialNotification, and the call is dropped silently while no model is bound.
 */
using solnerex.core.account;
using pie.code.pie.core.data.versioning;
using pie.socialv2.components;
using pie.socialv2.generators;
using pie.ui;
using UnityEngine;

class SocialNotificationSubscriber : VersionedSubscriber<SocialNotificationData>
{
    public void AddNotification(NotificationIDData id, AccountID accId)
    {
        if (model != null)
        {
            model.AddNotification(new SocialNotification(id, accId));
        }
    }

    protected override void dirtyUpdate()
    {
    }
}
