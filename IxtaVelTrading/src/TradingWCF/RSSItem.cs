using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace IxtaVel.Trading.TradingWCF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RSSItem", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class RSSItem : object, System.ComponentModel.INotifyPropertyChanged {

        private string AuthorField;

        private string AuthorEmailField;

        private string CategoryNameField;

        private string IdField;

        private DateTimeOffset LastUpdatedTimeField;

        private System.Uri PermalinkField;

        private DateTimeOffset PublishDateField;

        private System.Uri SourceImageLinkField;

        private string SummaryField;

        private string TitleField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Author {
            get {
                return this.AuthorField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthorField, value) != true)) {
                    this.AuthorField = value;
                    this.RaisePropertyChanged("Author");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthorEmail {
            get {
                return this.AuthorEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthorEmailField, value) != true)) {
                    this.AuthorEmailField = value;
                    this.RaisePropertyChanged("AuthorEmail");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategoryName {
            get {
                return this.CategoryNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryNameField, value) != true)) {
                    this.CategoryNameField = value;
                    this.RaisePropertyChanged("CategoryName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTimeOffset LastUpdatedTime {
            get {
                return this.LastUpdatedTimeField;
            }
            set {
                if ((this.LastUpdatedTimeField.Equals(value) != true)) {
                    this.LastUpdatedTimeField = value;
                    this.RaisePropertyChanged("LastUpdatedTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Uri Permalink {
            get {
                return this.PermalinkField;
            }
            set {
                if ((object.ReferenceEquals(this.PermalinkField, value) != true)) {
                    this.PermalinkField = value;
                    this.RaisePropertyChanged("Permalink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTimeOffset PublishDate {
            get {
                return this.PublishDateField;
            }
            set {
                if ((this.PublishDateField.Equals(value) != true)) {
                    this.PublishDateField = value;
                    this.RaisePropertyChanged("PublishDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Uri SourceImageLink {
            get {
                return this.SourceImageLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceImageLinkField, value) != true)) {
                    this.SourceImageLinkField = value;
                    this.RaisePropertyChanged("SourceImageLink");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Summary {
            get {
                return this.SummaryField;
            }
            set {
                if ((object.ReferenceEquals(this.SummaryField, value) != true)) {
                    this.SummaryField = value;
                    this.RaisePropertyChanged("Summary");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
