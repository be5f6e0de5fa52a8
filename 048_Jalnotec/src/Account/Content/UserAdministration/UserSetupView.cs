/*
 * Widget on the user setup page that carries two required rich-text help fields: an approver hint
 * and a role description. Each getter passes a built-in HTML default to GetValue for when no value
 * is stored. UserSetupPageCreator can fill both fields from old content when the page is created.
 * SortOrder 40 and 50 rank the approver hint ahead of the role text among the widget's fields.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(UserSetupPage))]
    public class UserSetupView : ContentWidget
    {
        /// <summary>
        /// HTML default for RoleInformation that describes five roles, from User Administrator down
        /// to Requisitioner, with what each can see, order or approve. It is display text only and
        /// sets no permissions. Because it is a verbatim string, its line breaks and leading spaces
        /// are part of the value.
        /// </summary>
        private const string DefaultRoleInformation = @"<h2>User Roles</h2>
                                <div>
                                    <h3>User Administrator: </h3>
                                    <ul>
                                        <li>Full access to My Account. </li>
                                        <li>Can order over budget.</li>
                                        <li>Can see invoices and orders for users that User Administrator is assigned to.</li>
                                        <li>Default approver if none is assigned to a user.</li>
                                        <li>Can approve requisitions.</li>
                                    </ul>
                                </div>
                                <div>
                                    <h3>Buyer Level 3:</h3>
                                    <ul>
                                        <li>Can order over budget without approval.</li>
                                        <li>Can see orders and invoices.</li>
                                        <li>Cannot access User Administration or Budget Management. </li>
                                        <li>Can approve requisitions. </li>
                                    </ul>
                                </div>
                                <div>
                                    <h3>Buyer Level 2:</h3>
                                    <ul>
                                        <li>Over budget orders require approval.</li>
                                        <li>Can see orders.</li>
                                        <li>Cannot see invoices.</li>
                                        <li>Cannot access User Administration, Budget Management, or Requisition Approval. </li>
                                    </ul>
                                </div>
                                <div>
                                    <h3>Buyer Level 1:</h3>
                                    <ul>
                                        <li>Cannot be assigned as an approver.</li>
                                        <li>All orders require approval.</li>
                                        <li>Can see orders.</li>
                                        <li>Cannot see invoices.</li>
                                        <li>Cannot access User Administration, Budget Management, or Requisition Approval. </li>
                                    </ul>
                                </div>
                                <div>
                                    <h3>Requisitioner:</h3>
                                    <ul>
                                        <li>Can only place requisition requests.</li>
                                        <li>Cannot place orders.</li>
                                        <li>Cannot access Order History, Invoice History, Order Approval, User Administration, Budget Management, or Requisition Approval. </li>
                                    </ul>
                                </div>";

        /// <summary>
        /// Stored under the key AssignApproverHelpMessage. The default names Requisitioner, Buyer
        /// Level 1 and Buyer Level 2 as needing an approver. The creator fills this key from the
        /// old UserSetup1_AssignApprovalHelp text when that text exists.
        /// </summary>
        [RichTextContentField(SortOrder = 40, IsRequired = true)]
        public virtual string AssignApproverHelpMessage
        {
            get
            {
                return this.GetValue("AssignApproverHelpMessage", "<span>Requisitioner, Buyer Level 1 and Buyer Level 2 require approver assignment.</span>");
            }

            set
            {
                this.SetValue("AssignApproverHelpMessage", value);
            }
        }

        /// <summary>
        /// The key RoleInformation is shared by the getter, the setter and the creator's
        /// old-content copy, so renaming it in only one place would split what is stored from what
        /// is read.
        /// </summary>
        [RichTextContentField(SortOrder = 50, IsRequired = true)]
        public virtual string RoleInformation
        {
            get
            {
                // A value written through the setter replaces the whole HTML block, not single
                // role entries.
                return this.GetValue("RoleInformation", DefaultRoleInformation);
            }

            set
            {
                this.SetValue("RoleInformation", value);
            }
        }
    }
}
