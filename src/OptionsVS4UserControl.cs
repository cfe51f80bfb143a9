namespace SQLinFormVSIX
{
    /// <summary>
    /// The Alignment &amp; Comments control, shown by the unlisted OptionsVS4Dialog.
    /// </summary>
    public class OptionsVS4UserControl : OptionsVS3UserControl
    {
        internal new OptionsVS4Dialog optionsVisualStudioDialog;
    }
}
