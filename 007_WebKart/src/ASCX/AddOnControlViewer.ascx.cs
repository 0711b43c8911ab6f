
/*
 * Hosts one add-on user control. The constructor stores an assembly name, a control name and a
 * parameter string. On load, when both names are non-empty, it loads the .ascx at
 * assemblyName\controlName, adds it to the control tree and stores the parameters in session under
 * "params".
 */
namespace WebKart.ASCX
{
    public class AddOnControlViewer : BaseControl
    {
        readonly string _fullControlName;
        readonly string _assemblyName;
        readonly string _parameters;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(_assemblyName) || string.IsNullOrEmpty(_fullControlName)) return;
            var myControl = Page.LoadControl(_assemblyName + "\\" + _fullControlName + ".ascx");
            Controls.Add(myControl);
            Session.Add("params", _parameters);
        }

        public AddOnControlViewer(string assemblyName, string fullControlName, string parameters)
        {
            _assemblyName = assemblyName;
            _fullControlName = fullControlName;
            _parameters = parameters;
        }
    }
}
