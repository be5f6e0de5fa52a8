/*
 * Declares a change-notifying client class for a string key/value pair that has no data properties
 * of its own and can only raise PropertyChanged for a given property name.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.System.Collections.Generic
{
    /// <summary>
    /// There are no comments for KeyValuePair`2[System.String,System.String].
    /// </summary>
    [global::Microsoft.OData.Client.OriginalNameAttribute("KeyValuePair_2OfString_String")]
    public class KeyValuePair_2OfString_String : global::System.ComponentModel.INotifyPropertyChanged
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "2.4.0")]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.OData.Client.Design.T4", "2.4.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            // With no subscribers the event field is null, and invoking it would throw, so nothing
            // is raised.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
}
