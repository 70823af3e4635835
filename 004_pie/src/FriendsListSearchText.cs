/*
 * Copies the search field's text into the model's FilterText on submit and on every edit.
 * dirtyUpdate is empty, so model changes are never written back into the field.
 */
using pie.code.pie.core.data.versioning;
using pie.code.pie.core.data.model;
using pie.socialv2.components;
using pie.socialv2.enums;
using pie.ui;
using UnityEngine;

class FriendsListSearchText : VersionedSubscriber<FriendsListSearchTextData>
{
    [SerializeField]
    private FTPInputField friendsListSearchField;

    protected override void dirtyUpdate()
    {

    }

    //Input Field Events
    void OnSubmit()
    {
        model.FilterText = friendsListSearchField.text;
    }

    void OnInputChanged()
    {
        model.FilterText = friendsListSearchField.text;
    }
}
