/*
 * Holds the four names (service behavior, REST endpoint behavior, HTTP binding, REST binding)
 * under which ConfigModifier adds and cross-references its WCF entries.
 */
namespace DevExpress.Xpf.Printing.Service {
    /// <summary>
    /// The properties are set once in the constructor and cannot be changed from outside, so one
    /// instance describes one service's naming.
    /// </summary>
    public class ElementNames {
        public ElementNames(string behaviorName, string restBehaviorName, string bindingName, string restBindingName) {
            BehaviorName = behaviorName;
            RestBehaviorName = restBehaviorName;
            BindingName = bindingName;
            RestBindingName = restBindingName;
        }
        public string BehaviorName { get; private set; }
        public string RestBehaviorName { get; private set; }
        public string BindingName { get; private set; }
        public string RestBindingName { get; private set; }
    }
}
