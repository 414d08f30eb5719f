//------------------------------------------------------------------------------
// Client proxy for the training office's web service (DaotaoService), in the shape of a web
// reference: SoapHttpClientProtocol, document/literal, wrapped, namespace http://tempuri.org/.
//
// The data types are those of BusinessObject: ObjectNamhoc and ObjectLopMonhoc below are empty
// subclasses, so the XML serializer reads the inherited properties. Their XML type names differ
// from the base classes' (the serializer maps both, and one name may not stand for two types);
// the type name is not sent, and XmlArrayItem keeps the service's element names.
//------------------------------------------------------------------------------

namespace Project_AutoPoint.localhost {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="DaotaoServiceSoap", Namespace="http://tempuri.org/")]
    public partial class DaotaoService : SoapHttpClientProtocol {

        public DaotaoService() {
            this.Url = "http://127.0.0.1:8081/";
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetTermYear", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlArrayItemAttribute("ObjectNamhoc")]
        public ObjectNamhoc[] GetTermYear() {
            object[] results = this.Invoke("GetTermYear", new object[0]);
            return ((ObjectNamhoc[])(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetListLopMonHoc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlArrayItemAttribute("ObjectLopMonhoc")]
        public ObjectLopMonhoc[] GetListLopMonHoc(string username, string namhoc) {
            object[] results = this.Invoke("GetListLopMonHoc", new object[] {
                        username,
                        namhoc});
            return ((ObjectLopMonhoc[])(results[0]));
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/GetListLopMonHocByTerm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlArrayItemAttribute("ObjectLopMonhoc")]
        public ObjectLopMonhoc[] GetListLopMonHocByTerm(string namhoc) {
            object[] results = this.Invoke("GetListLopMonHocByTerm", new object[] {
                        namhoc});
            return ((ObjectLopMonhoc[])(results[0]));
        }
    }

    /// <summary>
    /// A term as the service sends it.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(TypeName="DaotaoObjectNamhoc", Namespace="http://tempuri.org/")]
    public partial class ObjectNamhoc : global::BusinessObject.ObjectNamhoc {
    }

    /// <summary>
    /// A course class as the service sends it.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(TypeName="DaotaoObjectLopMonhoc", Namespace="http://tempuri.org/")]
    public partial class ObjectLopMonhoc : global::BusinessObject.ObjectLopMonhoc {
    }
}
