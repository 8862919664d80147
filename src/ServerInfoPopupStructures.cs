using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class InfoPopupConfiguration
{
    private InfoPopupConfigurationPage[] pagesField;

    [System.Xml.Serialization.XmlArrayItemAttribute("Page", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public InfoPopupConfigurationPage[] Pages
    {
        get
        {
            return this.pagesField;
        }
        set
        {
            this.pagesField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class InfoPopupConfigurationPage
{
    private string backgroundField;

    private string characterField;

    private InfoPopupConfigurationPageButton buttonField;

    private string leftTitleField;

    private string rightTitleField;

    private string centerTitleField;

    private string rightFullResizeLabelField;

    private string[] rightFullLabelsField;

    private string rightBottomOffsetUpLabelField;

    private string[] rightBottomLabelsField;

    private string rightBottomOffsetDownLabelField;

    private string leftFullResizeLabelField;

    private string[] leftFullLabelsField;

    private string leftBottomOffsetUpLabelField;

    private string[] leftBottomLabelsField;

    private string leftBottomOffsetDownLabelField;
    private EnumBool isCloseButtonEnabledField;

    private bool isCloseButtonEnabledFieldSpecified;

    private string centerBottomOffsetUpLabelField;

    private string[] centerBottomLabelsField;

    private string centerBottomOffsetDownLabelField;

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Background
    {
        get
        {
            return this.backgroundField;
        }
        set
        {
            this.backgroundField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string Character
    {
        get
        {
            return this.characterField;
        }
        set
        {
            this.characterField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public InfoPopupConfigurationPageButton Button
    {
        get
        {
            return this.buttonField;
        }
        set
        {
            this.buttonField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string LeftTitle
    {
        get
        {
            return this.leftTitleField;
        }
        set
        {
            this.leftTitleField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RightTitle
    {
        get
        {
            return this.rightTitleField;
        }
        set
        {
            this.rightTitleField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string CenterTitle
    {
        get
        {
            return this.centerTitleField;
        }
        set
        {
            this.centerTitleField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RightFullResizeLabel
    {
        get
        {
            return this.rightFullResizeLabelField;
        }
        set
        {
            this.rightFullResizeLabelField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("RightFullLabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string[] RightFullLabels
    {
        get
        {
            return this.rightFullLabelsField;
        }
        set
        {
            this.rightFullLabelsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RightBottomOffsetUpLabel
    {
        get
        {
            return this.rightBottomOffsetUpLabelField;
        }
        set
        {
            this.rightBottomOffsetUpLabelField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("RightBottomLabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string[] RightBottomLabels
    {
        get
        {
            return this.rightBottomLabelsField;
        }
        set
        {
            this.rightBottomLabelsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RightBottomOffsetDownLabel
    {
        get
        {
            return this.rightBottomOffsetDownLabelField;
        }
        set
        {
            this.rightBottomOffsetDownLabelField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string LeftFullResizeLabel
    {
        get
        {
            return this.leftFullResizeLabelField;
        }
        set
        {
            this.leftFullResizeLabelField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("LeftFullLabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string[] LeftFullLabels
    {
        get
        {
            return this.leftFullLabelsField;
        }
        set
        {
            this.leftFullLabelsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string LeftBottomOffsetUpLabel
    {
        get
        {
            return this.leftBottomOffsetUpLabelField;
        }
        set
        {
            this.leftBottomOffsetUpLabelField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("LeftBottomLabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string[] LeftBottomLabels
    {
        get
        {
            return this.leftBottomLabelsField;
        }
        set
        {
            this.leftBottomLabelsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string LeftBottomOffsetDownLabel
    {
        get
        {
            return this.leftBottomOffsetDownLabelField;
        }
        set
        {
            this.leftBottomOffsetDownLabelField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public EnumBool IsCloseButtonEnabled
    {
        get
        {
            return this.isCloseButtonEnabledField;
        }
        set
        {
            this.isCloseButtonEnabledField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsCloseButtonEnabledSpecified
    {
        get
        {
            return this.isCloseButtonEnabledFieldSpecified;
        }
        set
        {
            this.isCloseButtonEnabledFieldSpecified = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string CenterBottomOffsetUpLabel
    {
        get
        {
            return this.centerBottomOffsetUpLabelField;
        }
        set
        {
            this.centerBottomOffsetUpLabelField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItemAttribute("CenterBottomLabel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string[] CenterBottomLabels
    {
        get
        {
            return this.centerBottomLabelsField;
        }
        set
        {
            this.centerBottomLabelsField = value;
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string CenterBottomOffsetDownLabel
    {
        get
        {
            return this.centerBottomOffsetDownLabelField;
        }
        set
        {
            this.centerBottomOffsetDownLabelField = value;
        }
    }
}
