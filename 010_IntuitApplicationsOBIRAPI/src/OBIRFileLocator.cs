/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class OBIRFileLocatorData {
    
    private string clientIDField;
    
    private string versionField;
    
    private OBIRFileLocationType oBIRFileField;
    
    private string notesField;
    
    public OBIRFileLocatorData() {
        this.versionField = "2008.06.20.1";
    }
    
    /// <remarks/>
    public string ClientID {
        get {
            return this.clientIDField;
        }
        set {
            this.clientIDField = value;
        }
    }

    /// <remarks/>
    public string Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    /// <remarks/>
    public OBIRFileLocationType OBIRFile {
        get {
            return this.oBIRFileField;
        }
        set {
            this.oBIRFileField = value;
        }
    }
    
    /// <remarks/>
    public string Notes {
        get {
            return this.notesField;
        }
        set {
            this.notesField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class OBIRFileLocationType {
    
    private OBIRFileLocationTypeLocationType locationTypeField;
    
    private FileSystemInformationType fileSystemInfoField;
    
    private DMSInformationType dMSInfoField;
    
    public OBIRFileLocationType() {
        this.locationTypeField = OBIRFileLocationTypeLocationType.FileSystem;
    }
    
    /// <remarks/>
    public OBIRFileLocationTypeLocationType LocationType {
        get {
            return this.locationTypeField;
        }
        set {
            this.locationTypeField = value;
        }
    }
    
    /// <remarks/>
    public FileSystemInformationType FileSystemInfo {
        get {
            return this.fileSystemInfoField;
        }
        set {
            this.fileSystemInfoField = value;
        }
    }
    
    /// <remarks/>
    public DMSInformationType DMSInfo {
        get {
            return this.dMSInfoField;
        }
        set {
            this.dMSInfoField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class FileSystemInformationType {
    
    private string fileNameField;
    
    private string folderField;
    
    /// <remarks/>
    public string FileName {
        get {
            return this.fileNameField;
        }
        set {
            this.fileNameField = value;
        }
    }
    
    /// <remarks/>
    public string Folder {
        get {
            return this.folderField;
        }
        set {
            this.folderField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class DMSInformationType {
    
    private object dataPathField;
    
    private string dMSRootFolderIDField;
    
    private string dMSDocumentFolderIDField;
    
    private string dMSDocumentIDField;
    
    private string fileNameField;
    
    /// <remarks/>
    public object DataPath {
        get {
            return this.dataPathField;
        }
        set {
            this.dataPathField = value;
        }
    }
    
    /// <remarks/>
    public string DMSRootFolderID {
        get {
            return this.dMSRootFolderIDField;
        }
        set {
            this.dMSRootFolderIDField = value;
        }
    }
    
    /// <remarks/>
    public string DMSDocumentFolderID {
        get {
            return this.dMSDocumentFolderIDField;
        }
        set {
            this.dMSDocumentFolderIDField = value;
        }
    }
    
    /// <remarks/>
    public string DMSDocumentID {
        get {
            return this.dMSDocumentIDField;
        }
        set {
            this.dMSDocumentIDField = value;
        }
    }
    
    /// <remarks/>
    public string FileName {
        get {
            return this.fileNameField;
        }
        set {
            this.fileNameField = value;
        }
    }
}

/// <remarks/>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum OBIRFileLocationTypeLocationType {
    
    /// <remarks/>
    FileSystem,
    
    /// <remarks/>
    DMS,
    
    /// <remarks/>
    DMSFolder,
}
