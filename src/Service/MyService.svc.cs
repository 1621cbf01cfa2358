/*
 * Declares the SOAP contract of a remote drug database, a client proxy for it, and the data
 * contract types its replies carry. MyServiceClient implements IWcfService by forwarding every
 * method unchanged to the channel that ClientBase builds from the binding and address passed to
 * its constructor, so each call is one request and reply with nothing cached. Every operation
 * takes the key string first, and the lookups by id take a List<int> so several ids go in one
 * request. The data classes are property bags whose DataMember names are the wire names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Service
{
    public class MyServiceClient : ClientBase<IWcfService>, IWcfService
    {
        /// <summary>
        /// No endpoint is read from configuration, so the caller supplies both, as getClient in
        /// DrugSearchController does. ClientBase opens the channel on the first call if it is not
        /// yet open.
        /// </summary>
        public MyServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress address) : base(binding, address) { }

        public string getVersion(string key)
        {
            // Exceptions raised by WCF, such as communication failures, timeouts or faults, pass
            // straight to the caller; nothing in this class catches or retries.
            return Channel.getVersion(key);
        }

        public List<Drug> getDrugFormsByDate(string key)
        {
            // This contract passes no date argument, so the request carries nothing but the key.
            return Channel.getDrugFormsByDate(key);
        }

        /// <summary>
        /// Метод возвращает информацию о состоянии сервера 
        /// </summary>
        public Status getStatus(string key)
        {
            return Channel.getStatus(key);
        }

        /// <summary>
        /// Метод возвращает список всех существующих веществ
        /// </summary>
        public List<Subst> getSubstAll(string key)
        {
            // Every substance comes back in one reply, so the message size cap of the binding in
            // use limits how long this list can be.
            return Channel.getSubstAll(key);
        }

        /// <summary>
        /// Метод возвращает список всех существующих видов платежа за болезнь
        /// </summary>
        public List<Payment> getDiseasePayments(string key)
        {
            return Channel.getDiseasePayments(key);
        }

        /// <summary>
        /// Метод возвращает список всех существующих болезней
        /// </summary>
        public List<Disease> getDiseases(string key)
        {
            return Channel.getDiseases(key);
        }

        /// <summary>
        /// Метод возвращает фото по id упаковки
        /// </summary>
        public List<DrugPicture> getDrugPicturesByPackageIds(string key, List<int> ids)
        {
            // All ids travel in one request. Each DrugPicture carries its PackageId, so results
            // are matched by that field rather than by position.
            return Channel.getDrugPicturesByPackageIds(key, ids);
        }

        /// <summary>
        /// Метод возвращает вещество по id упаковки
        /// </summary>
        public List<PackageSubst> getSubstByPackageIds(string key, List<int> ids)
        {
            // The DrugSubst action calls this with a one-element list.
            return Channel.getSubstByPackageIds(key, ids);
        }

        /// <summary>
        /// Метод возвращает все статусы рецептов
        /// </summary>
        public List<Prescription> getPrescriptions(string key)
        {
            return Channel.getPrescriptions(key);
        }

        /// <summary>
        /// Метод возвращает название и Id компании по введенному адресу
        /// </summary>
        public List<Company> getCompanyListByName(string key, string txt)
        {
            // txt is sent as given; no trimming or escaping happens on this side.
            return Channel.getCompanyListByName(key, txt);
        }

        /// <summary>
        /// Метод возвращает список форм выпуска по id компаниии
        /// </summary>
        public List<DrugForm> getDrugFormsByCompanyIds(string key, List<int> ids)
        {
            // The reply elements are DrugForm, which extends Drug. On the wire the Drug members
            // come first, then the DrugForm ones.
            return Channel.getDrugFormsByCompanyIds(key, ids);
        }

        /// <summary>
        /// Метод возвращает список описаний по id упаковки
        /// </summary>
        public List<DrugDescr> getDrugDescrsByPackageIds(string key, List<int> ids)
        {
            // The DrugDescr action calls this with a one-element list.
            return Channel.getDrugDescrsByPackageIds(key, ids);
        }

        /// <summary>
        /// Метод возвращает список форм выпуска по введенному названию
        /// </summary>
        public List<DrugListElem> getDrugListByName(string key, string txt)
        {
            // The Search action calls this with the route pattern as txt.
            return Channel.getDrugListByName(key, txt);
        }
    }

    /// <summary>
    /// With both attributes present, DataContractSerializer follows [DataContract] and sends only
    /// the [DataMember] properties, so the private backing fields are not part of the contract.
    /// Member names default to property names and are ordered alphabetically, so renaming a
    /// property changes the message the service must accept.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PaymentDisease
    {
        int PaymentDiseaseId_;

        [DataMember]
        public int PaymentDiseaseId
        {
            get { return PaymentDiseaseId_; }
            set { PaymentDiseaseId_ = value; }
        }

        int DiseaseId_;

        [DataMember]
        public int DiseaseId
        {
            get { return DiseaseId_; }
            set { DiseaseId_ = value; }
        }

        /// <summary>
        /// Kept as a string; no numeric parsing happens in this code.
        /// </summary>
        String PricePatient_;

        [DataMember]
        public String PricePatient
        {
            get { return PricePatient_; }
            set { PricePatient_ = value; }
        }
    }

    /// <summary>
    /// Base of DrugForm. DataContract inheritance carries these six members into every DrugForm
    /// message, serialized before the derived members.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Drug
    {
        int DrugId_;

        [DataMember]
        public int DrugId
        {
            get { return DrugId_; }
            set { DrugId_ = value; }
        }

        String DrugFullName_;

        [DataMember]
        public String DrugFullName
        {
            get { return DrugFullName_; }
            set { DrugFullName_ = value; }
        }

        String DrugShortName_;

        [DataMember]
        public String DrugShortName
        {
            get { return DrugShortName_; }
            set { DrugShortName_ = value; }
        }

        String DrugDosage_;

        [DataMember]
        public String DrugDosage
        {
            get { return DrugDosage_; }
            set { DrugDosage_ = value; }
        }

        String DrugForm_;

        [DataMember]
        public String DrugForm
        {
            get { return DrugForm_; }
            set { DrugForm_ = value; }
        }

        String DrugPackage_;

        [DataMember]
        public String DrugPackage
        {
            get { return DrugPackage_; }
            set { DrugPackage_ = value; }
        }
    }

    /// <summary>
    /// Adds package-level data to Drug. PaymentDiseases nests a list of PaymentDisease entries,
    /// each with its own DiseaseId.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DrugForm : Drug
    {
        int PrescriptionTypeId_;

        [DataMember]
        public int PrescriptionTypeId
        {
            get { return PrescriptionTypeId_; }
            set { PrescriptionTypeId_ = value; }
        }

        /// <summary>
        /// Typed int rather than bool, so the wire carries a number; the same holds for
        /// IsNarcPsych.
        /// </summary>
        int IsReimbursed_;

        [DataMember]
        public int IsReimbursed
        {
            get { return IsReimbursed_; }
            set { IsReimbursed_ = value; }
        }

        int IsNarcPsych_;

        [DataMember]
        public int IsNarcPsych
        {
            get { return IsNarcPsych_; }
            set { IsNarcPsych_ = value; }
        }

        String DrugRegNr_;

        [DataMember]
        public String DrugRegNr
        {
            get { return DrugRegNr_; }
            set { DrugRegNr_ = value; }
        }

        String Price_;

        [DataMember]
        public String Price
        {
            get { return Price_; }
            set { Price_ = value; }
        }

        String PriceLimit_;

        [DataMember]
        public String PriceLimit
        {
            get { return PriceLimit_; }
            set { PriceLimit_ = value; }
        }

        int PackageId_;

        [DataMember]
        public int PackageId
        {
            get { return PackageId_; }
            set { PackageId_ = value; }
        }

        String DrugEan_;

        [DataMember]
        public String DrugEan
        {
            get { return DrugEan_; }
            set { DrugEan_ = value; }
        }

        int SortForm_;

        [DataMember]
        public int SortForm
        {
            get { return SortForm_; }
            set { SortForm_ = value; }
        }

        int SortPackage_;

        [DataMember]
        public int SortPackage
        {
            get { return SortPackage_; }
            set { SortPackage_ = value; }
        }

        int Bloz7_;

        [DataMember]
        public int Bloz7
        {
            get { return Bloz7_; }
            set { Bloz7_ = value; }
        }

        /// <summary>
        /// Kept as text and never parsed in this code; Subst, Payment, Disease and Prescription
        /// hold Modified the same way.
        /// </summary>
        String Modified_;

        [DataMember]
        public String Modified
        {
            get { return Modified_; }
            set { Modified_ = value; }
        }

        /// <summary>
        /// Status is a string in this class but an int in Subst, Payment, Disease and Prescription,
        /// so one piece of code cannot handle both without conversion.
        /// </summary>
        String Status_;

        [DataMember]
        public String Status
        {
            get { return Status_; }
            set { Status_ = value; }
        }

        /// <summary>
        /// DataContractSerializer runs no constructor and leaves absent members at their default.
        /// This list is therefore null, not empty, when the reply omits it, so check it before
        /// iterating.
        /// </summary>
        private List<PaymentDisease> PaymentDiseases_;

        [DataMember]
        public List<PaymentDisease> PaymentDiseases
        {
            get { return PaymentDiseases_; }
            set { PaymentDiseases_ = value; }
        }
    }

    /// <summary>
    /// Element type of the Search action's reply. XmlSerializer writes its three public properties
    /// as child elements of each DrugListElem.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DrugListElem
    {
        int DrugId_;

        [DataMember]
        public int DrugId
        {
            get { return DrugId_; }
            set { DrugId_ = value; }
        }

        String DrugName_;

        [DataMember]
        public String DrugName
        {
            get { return DrugName_; }
            set { DrugName_ = value; }
        }

        String DrugCompanyName_;

        [DataMember]
        public String DrugCompanyName
        {
            get { return DrugCompanyName_; }
            set { DrugCompanyName_ = value; }
        }
    }

    /// <summary>
    /// getStatus returns a single Status rather than a list.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Status
    {
        int StatusId_;

        [DataMember]
        public int StatusId
        {
            get { return StatusId_; }
            set { StatusId_ = value; }
        }

        String StatusName_;

        [DataMember]
        public String StatusName
        {
            get { return StatusName_; }
            set { StatusName_ = value; }
        }
    }

    /// <summary>
    /// Substance entry for a package; the DrugSubst action sends these lists straight to the
    /// browser.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PackageSubst
    {
        int SubstId_;

        [DataMember]
        public int SubstId
        {
            get { return SubstId_; }
            set { SubstId_ = value; }
        }

        String SubstName_;

        [DataMember]
        public String SubstName
        {
            get { return SubstName_; }
            set { SubstName_ = value; }
        }

        /// <summary>
        /// A public field rather than a property. DataMember works on fields too, and XmlSerializer
        /// also writes it because it is public.
        /// </summary>
        [DataMember]
        public int PackageId;
    }

    /// <summary>
    /// Unlike PackageSubst it has no PackageId but adds Modified and Status. The two are separate
    /// contracts even though SubstId and SubstName match.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Subst
    {
        int SubstId_;

        [DataMember]
        public int SubstId
        {
            get { return SubstId_; }
            set { SubstId_ = value; }
        }

        String SubstName_;

        [DataMember]
        public String SubstName
        {
            get { return SubstName_; }
            set { SubstName_ = value; }
        }

        String Modified_;

        [DataMember]
        public String Modified
        {
            get { return Modified_; }
            set { Modified_ = value; }
        }

        int Status_;

        [DataMember]
        public int Status
        {
            get { return Status_; }
            set { Status_ = value; }
        }
    }

    [Serializable]
    [DataContract]
    public class Payment
    {
        int PaymentId_;

        [DataMember]
        public int PaymentId
        {
            get { return PaymentId_; }
            set { PaymentId_ = value; }
        }

        String PaymentName_;

        [DataMember]
        public String PaymentName
        {
            get { return PaymentName_; }
            set { PaymentName_ = value; }
        }

        String Modified_;

        [DataMember]
        public String Modified
        {
            get { return Modified_; }
            set { Modified_ = value; }
        }

        int Status_;

        [DataMember]
        public int Status
        {
            get { return Status_; }
            set { Status_ = value; }
        }
    }

    [Serializable]
    [DataContract]
    public class Disease
    {
        int DiseaseId_;

        [DataMember]
        public int DiseaseId
        {
            get { return DiseaseId_; }
            set { DiseaseId_ = value; }
        }

        String DiseaseName_;

        [DataMember]
        public String DiseaseName
        {
            get { return DiseaseName_; }
            set { DiseaseName_ = value; }
        }

        String DiseaseDesc_;

        [DataMember]
        public String DiseaseDesc
        {
            get { return DiseaseDesc_; }
            set { DiseaseDesc_ = value; }
        }

        int DiseaseType_;

        [DataMember]
        public int DiseaseType
        {
            get { return DiseaseType_; }
            set { DiseaseType_ = value; }
        }

        String Modified_;

        [DataMember]
        public String Modified
        {
            get { return Modified_; }
            set { Modified_ = value; }
        }

        int Status_;

        [DataMember]
        public int Status
        {
            get { return Status_; }
            set { Status_ = value; }
        }
    }

    /// <summary>
    /// PicturePath and PictureMd5 are plain strings; nothing here fetches the picture or checks the
    /// hash.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DrugPicture
    {
        int PackageId_;

        [DataMember]
        public int PackageId
        {
            get { return PackageId_; }
            set { PackageId_ = value; }
        }

        String PicturePath_;

        [DataMember]
        public String PicturePath
        {
            get { return PicturePath_; }
            set { PicturePath_ = value; }
        }

        String PictureMd5_;

        [DataMember]
        public String PictureMd5
        {
            get { return PictureMd5_; }
            set { PictureMd5_ = value; }
        }
    }

    [Serializable]
    [DataContract]
    public class Prescription
    {
        int PrescriptionTypeId_;

        [DataMember]
        public int PrescriptionTypeId
        {
            get { return PrescriptionTypeId_; }
            set { PrescriptionTypeId_ = value; }
        }

        String PrescriptionType_;

        [DataMember]
        public String PrescriptionType
        {
            get { return PrescriptionType_; }
            set { PrescriptionType_ = value; }
        }

        String PrescriptionTypeDesc_;

        [DataMember]
        public String PrescriptionTypeDesc
        {
            get { return PrescriptionTypeDesc_; }
            set { PrescriptionTypeDesc_ = value; }
        }

        String Modified_;

        [DataMember]
        public String Modified
        {
            get { return Modified_; }
            set { Modified_ = value; }
        }

        int Status_;

        [DataMember]
        public int Status
        {
            get { return Status_; }
            set { Status_ = value; }
        }
    }

    [Serializable]
    [DataContract]
    public class Company
    {
        int CompanyId_;

        [DataMember]
        public int CompanyId
        {
            get { return CompanyId_; }
            set { CompanyId_ = value; }
        }

        String CompanyName_;

        [DataMember]
        public String CompanyName
        {
            get { return CompanyName_; }
            set { CompanyName_ = value; }
        }

        String PrescriptionTypeDesc_;

        [DataMember]
        public String PrescriptionTypeDesc
        {
            get { return PrescriptionTypeDesc_; }
            set { PrescriptionTypeDesc_ = value; }
        }
    }

    /// <summary>
    /// When the DrugDescr action serializes this class, XmlSerializer escapes the markup in
    /// DrugHtml, so the browser receives it as character data, not as XML elements.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DrugDescr
    {
        int PackageId_;

        [DataMember]
        public int PackageId
        {
            get { return PackageId_; }
            set { PackageId_ = value; }
        }

        String DrugText_;

        [DataMember]
        public String DrugText
        {
            get { return DrugText_; }
            set { DrugText_ = value; }
        }

        String DrugHtml_;

        [DataMember]
        public String DrugHtml
        {
            get { return DrugHtml_; }
            set { DrugHtml_ = value; }
        }
    }

    /// <summary>
    /// No Name or Namespace is given, so WCF uses the interface name and its default namespace.
    /// Together with the method names these form the SOAP action strings, which must match the
    /// server exactly. Parameter names such as key, txt and ids are element names in the request,
    /// so renaming them changes the messages as well.
    /// </summary>
    [ServiceContract()]
    public interface IWcfService
    {
        /// <summary>
        /// Метод возвращает версию сервера
        /// </summary>
        [OperationContract]
        string getVersion(string key);

        /// <summary>
        /// Метод возвращает список форм выпуска загружеаемые с указанной даты
        /// </summary>
        [OperationContract]
        List<Drug> getDrugFormsByDate(string key);

        /// <summary>
        /// Метод возвращает информацию о состоянии сервера 
        /// </summary>
        [OperationContract]
        Status getStatus(string key);

        /// <summary>
        /// Метод возвращает список всех существующих веществ
        /// </summary>
        [OperationContract]
        List<Subst> getSubstAll(string key);

        /// <summary>
        /// Метод возвращает список всех существующих видов платежа за болезнь
        /// </summary>
        [OperationContract]
        List<Payment> getDiseasePayments(string key);

        /// <summary>
        /// Метод возвращает список всех существующих болезней
        /// </summary>
        [OperationContract]
        List<Disease> getDiseases(string key);

        /// <summary>
        /// Метод возвращает фото по id упаковки
        /// </summary>
        [OperationContract]
        List<DrugPicture> getDrugPicturesByPackageIds(string key, List<int> ids);

        /// <summary>
        /// Метод возвращает вещество по id упаковки
        /// </summary>
        [OperationContract]
        List<PackageSubst> getSubstByPackageIds(string key, List<int> ids);

        /// <summary>
        /// Метод возвращает все статусы рецептов
        /// </summary>
        [OperationContract]
        List<Prescription> getPrescriptions(string key);

        /// <summary>
        /// Метод возвращает название и Id компании по введенному адресу
        /// </summary>
        [OperationContract]
        List<Company> getCompanyListByName(string key, string txt);

        /// <summary>
        /// Метод возвращает список форм выпуска по id компаниии
        /// </summary>
        [OperationContract]
        List<DrugForm> getDrugFormsByCompanyIds(string key, List<int> ids);

        /// <summary>
        /// Метод возвращает список описаний по id упаковки
        /// </summary>
        [OperationContract]
        List<DrugDescr> getDrugDescrsByPackageIds(string key, List<int> ids);

        /// <summary>
        /// Метод возвращает список форм выпуска по введенному названию
        /// </summary>
        [OperationContract]
        List<DrugListElem> getDrugListByName(string key, string txt);
    }
}
