/*
 * Defines the object trees for member card lookups and card binding. A read-card result runs from
 * MemberBusinessReadCardRet to MemberBusinessCardInfoRetData to one
 * MemberBusinessReadCardRetCusInfo, which holds a list of MemberBusinessReadCardRetCardInfo.
 * InvincebleCardPlanDetailModel runs through InvincebleCardPlanDetailModelData to
 * InvincebleCardlModel, which holds a list of that same customer-info type. One customer shape
 * therefore serves both a single result and a list. Every reference field starts as a new object,
 * an empty list or string.Empty, so a fresh instance can be walked to its leaves without null
 * checks. MemberBusinessBindCard stands apart as a flat set of card, shop and operator values, and
 * no type here holds logic beyond reading or replacing its backing fields.
 */
using System.Collections.Generic;
namespace SolvaLin.Model
{
    /// <summary>
    /// Top of the single-customer read result: three status strings beside a payload object.
    /// Because _basePlatformResponseData starts as a new instance, new
    /// MemberBusinessReadCardRet().basePlatformResponseData.baseMapResponse.cardList.Count
    /// evaluates to 0 instead of throwing. That holds only until a caller assigns null to one of
    /// the links in the chain.
    /// </summary>
    public class MemberBusinessReadCardRet
    {
        /// <summary>
        /// Created eagerly so the payload chain exists before anything is assigned; the setter
        /// below swaps the whole object rather than its contents.
        /// </summary>
        private MemberBusinessCardInfoRetData _basePlatformResponseData = new MemberBusinessCardInfoRetData();
        /// <summary>
        /// The three status strings start as string.Empty, so reading them on an unfilled result
        /// gives empty text, not null; this class does not interpret any of their values.
        /// </summary>
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
        /// <summary>
        /// The setter takes any value, null included, and a null here breaks the chained access
        /// that the eager default otherwise gives.
        /// </summary>
        public MemberBusinessCardInfoRetData basePlatformResponseData
        {
            get
            {
                return _basePlatformResponseData;
            }
            set
            {
                _basePlatformResponseData = value;
            }
        }
        public string resultCode
        {
            get
            {
                return _resultCode;
            }
            set
            {
                _resultCode = value;
            }
        }
        public string logicCode
        {
            get
            {
                return _logicCode;
            }
            set
            {
                _logicCode = value;
            }
        }
        public string resultMsg
        {
            get
            {
                return _resultMsg;
            }
            set
            {
                _resultMsg = value;
            }
        }
    }
    /// <summary>
    /// Single-slot holder that wraps exactly one customer-info object, unlike InvincebleCardlModel,
    /// which wraps a list of the same type.
    /// </summary>
    public class MemberBusinessCardInfoRetData
    {
        /// <summary>
        /// Created eagerly so baseMapResponse is non-null on a fresh instance.
        /// </summary>
        private MemberBusinessReadCardRetCusInfo _baseMapResponse = new MemberBusinessReadCardRetCusInfo();
        /// <summary>
        /// Assigning null here makes any later basePlatformResponseData.baseMapResponse.cardList
        /// access throw NullReferenceException.
        /// </summary>
        public MemberBusinessReadCardRetCusInfo baseMapResponse
        {
            get
            {
                return _baseMapResponse;
            }
            set
            {
                _baseMapResponse = value;
            }
        }
    }
    /// <summary>
    /// Holds the identifying values of a plan detail lookup (merchantId, shopId, operId, operName,
    /// keyt, fId) and the result fields (status strings and payload) in one object. Its payload
    /// chain ends in a list of MemberBusinessReadCardRetCusInfo rather than a single one.
    /// </summary>
    public class InvincebleCardPlanDetailModel
    {

        /// <summary>
        /// All six identifying strings default to string.Empty, and nothing here requires them to
        /// be set before the object is used.
        /// </summary>
        private string _merchantId = string.Empty;

        private string _shopId = string.Empty;

        private string _operId = string.Empty;

        private string _operName = string.Empty;

        private string _keyt = string.Empty;

        private string _fId = string.Empty;

        /// <summary>
        /// Eagerly created like the read-card payload, so
        /// basePlatformResponseData.baseMapResponse.cardList is an empty list on a new instance.
        /// </summary>
        private InvincebleCardPlanDetailModelData _basePlatformResponseData = new InvincebleCardPlanDetailModelData();

        /// <summary>
        /// Same three status strings as MemberBusinessReadCardRet, with the same empty defaults.
        /// </summary>
        private string _resultCode = string.Empty;

        private string _logicCode = string.Empty;

        private string _resultMsg = string.Empty;


        /// <summary>
        /// Replacing this with null cuts off the chain down to cardList, so any later access
        /// through it throws.
        /// </summary>
        public InvincebleCardPlanDetailModelData basePlatformResponseData
        {
            get
            {
                return _basePlatformResponseData;
            }
            set
            {
                _basePlatformResponseData = value;
            }
        }

        public string resultCode
        {
            get
            {
                return _resultCode;
            }
            set
            {
                _resultCode = value;
            }
        }

        public string logicCode
        {
            get
            {
                return _logicCode;
            }
            set
            {
                _logicCode = value;
            }
        }

        public string resultMsg
        {
            get
            {
                return _resultMsg;
            }
            set
            {
                _resultMsg = value;
            }
        }

        /// <summary>
        /// This fId is separate from the fId on each customer entry in the payload list; the class
        /// does not link the two.
        /// </summary>
        public string fId
        {
            get
            {
                return _fId;
            }
            set
            {
                _fId = value;
            }
        }

        public string operName
        {
            get
            {
                return _operName;
            }
            set
            {
                _operName = value;
            }
        }

        public string operId
        {
            get
            {
                return _operId;
            }
            set
            {
                _operId = value;
            }
        }

        public string merchantId
        {
            get
            {
                return _merchantId;
            }
            set
            {
                _merchantId = value;
            }
        }

        public string shopId
        {
            get
            {
                return _shopId;
            }
            set
            {
                _shopId = value;
            }
        }

        /// <summary>
        /// Stored as given; the class neither checks nor transforms keyt.
        /// </summary>
        public string keyt
        {
            get
            {
                return _keyt;
            }
            set
            {
                _keyt = value;
            }
        }
    }

    /// <summary>
    /// Middle link of the plan-detail chain, mirroring MemberBusinessCardInfoRetData but typed to
    /// InvincebleCardlModel.
    /// </summary>
    public class InvincebleCardPlanDetailModelData
    {
        private InvincebleCardlModel _baseMapResponse = new InvincebleCardlModel();
        public InvincebleCardlModel baseMapResponse
        {
            get
            {
                return _baseMapResponse;
            }
            set
            {
                _baseMapResponse = value;
            }
        }
    }

    /// <summary>
    /// Wraps a list of customer entries, and each entry carries its own nested cardList, which
    /// gives two levels of lists.
    /// </summary>
    public class InvincebleCardlModel
    {
        /// <summary>
        /// Starts as an empty list, so iterating a fresh instance runs zero times. The setter
        /// stores the caller's list reference, so later changes to that list show through this
        /// property.
        /// </summary>
        private List<MemberBusinessReadCardRetCusInfo> _cardList = new List<MemberBusinessReadCardRetCusInfo>();

        /// <summary>
        /// The getter returns the stored list itself, not a copy.
        /// </summary>
        public List<MemberBusinessReadCardRetCusInfo> cardList
        {
            get
            {
                return _cardList;
            }
            set
            {
                _cardList = value;
            }
        }

    }
    /// <summary>
    /// Customer record with balances, validity times and a nested card list. It is the single
    /// baseMapResponse of MemberBusinessCardInfoRetData and also each element of
    /// InvincebleCardlModel.cardList, so adding or renaming a member changes both result shapes.
    /// </summary>
    public class MemberBusinessReadCardRetCusInfo
    {
        /// <summary>
        /// Apart from _cardList, every field is a string defaulting to string.Empty except
        /// _fTicketCount (int) and _fMoney (long), which default to 0.
        /// </summary>
        private string _fCusCode = string.Empty;
        private string _fCusName = string.Empty;
        private string _fNickname = string.Empty;
        private string _fGender = string.Empty;
        private string _fBirthday = string.Empty;
        private string _fPhone = string.Empty;
        private string _fTel = string.Empty;
        private string _fState = string.Empty;
        private string _fSourceId = string.Empty;
        private string _fIdType = string.Empty;
        private string _fIdNum = string.Empty;
        private string _fEducationId = string.Empty;
        /// <summary>
        /// Held as text, not as a number; no parsing happens in this class.
        /// </summary>
        private string _fCusIntegral = string.Empty;
        private string _fCusMerRel = string.Empty;
        private string _fCusMerName = string.Empty;
        private string _fCusMail = string.Empty;
        private string _fRegisterShop = string.Empty;

        private string _fGradeName = string.Empty;
        private string _fCreateTime = string.Empty;
        private string _fMemberQRCode = string.Empty;
        private string _fComment = string.Empty;
        /// <summary>
        /// Kept as a plain string like the other fields; the class applies no transformation to it.
        /// </summary>
        private string _fPayPwd = string.Empty;
        private string _fId = string.Empty;
        private string _fGoodsName = string.Empty;
        /// <summary>
        /// Value types, so an unset count or money reads as 0, and a reader cannot tell an unset
        /// value from a real zero.
        /// </summary>
        private int _fTicketCount = 0;
        /// <summary>
        /// fMoney here is a long, whereas MemberBusinessReadCardRetCardInfo.fMoney and
        /// MemberBusinessBindCard.fMoney are strings, so moving a value between them needs a
        /// conversion.
        /// </summary>
        private long _fMoney = 0;
        /// <summary>
        /// Validity start and end are strings, and no ordering between them is enforced here.
        /// </summary>
        private string _fEffectStartTime = string.Empty;
        private string _fEffectEndTime = string.Empty;
        private string _fProductMoney = string.Empty;
        /// <summary>
        /// Per-customer card list, empty on construction; the property setter replaces the
        /// reference without copying.
        /// </summary>
        private List<MemberBusinessReadCardRetCardInfo> _cardList = new List<MemberBusinessReadCardRetCardInfo>();
        /// <summary>
        /// fShowValue and fShowTime are plain strings with no link, in this class, to fMoney or the
        /// effect times.
        /// </summary>
        private string _fShowValue = string.Empty;
        private string _fShowTime = string.Empty;

        public string fShowValue
        {
            get
            {
                return _fShowValue;
            }
            set
            {
                _fShowValue = value;
            }
        }
        public string fShowTime
        {
            get
            {
                return _fShowTime;
            }
            set
            {
                _fShowTime = value;
            }
        }
        public string fProductMoney
        {
            get
            {
                return _fProductMoney;
            }
            set
            {
                _fProductMoney = value;
            }
        }
        public string fGoodsName
        {
            get
            {
                return _fGoodsName;
            }
            set
            {
                _fGoodsName = value;
            }
        }
        public int fTicketCount
        {
            get
            {
                return _fTicketCount;
            }
            set
            {
                _fTicketCount = value;
            }
        }
        /// <summary>
        /// The setter accepts any long, negative values included; no range is checked.
        /// </summary>
        public long fMoney
        {
            get
            {
                return _fMoney;
            }
            set
            {
                _fMoney = value;
            }
        }
        public string fEffectStartTime
        {
            get
            {
                return _fEffectStartTime;
            }
            set
            {
                _fEffectStartTime = value;
            }
        }
        public string fEffectEndTime
        {
            get
            {
                return _fEffectEndTime;
            }
            set
            {
                _fEffectEndTime = value;
            }
        }
        public string fId
        {
            get
            {
                return _fId;
            }
            set
            {
                _fId = value;
            }
        }
        public string fPayPwd
        {
            get
            {
                return _fPayPwd;
            }
            set
            {
                _fPayPwd = value;
            }
        }
        public string fMemberQRCode
        {
            get
            {
                return _fMemberQRCode;
            }
            set
            {
                _fMemberQRCode = value;
            }
        }
        public string fComment
        {
            get
            {
                return _fComment;
            }
            set
            {
                _fComment = value;
            }
        }
        public string fGradeName
        {
            get
            {
                return _fGradeName;
            }
            set
            {
                _fGradeName = value;
            }
        }
        public string fCreateTime
        {
            get
            {
                return _fCreateTime;
            }
            set
            {
                _fCreateTime = value;
            }
        }
        public string fCusCode
        {
            get
            {
                return _fCusCode;
            }
            set
            {
                _fCusCode = value;
            }
        }
        public string fCusName
        {
            get
            {
                return _fCusName;
            }
            set
            {
                _fCusName = value;
            }
        }
        public string fState
        {
            get
            {
                return _fState;
            }
            set
            {
                _fState = value;
            }
        }
        public string fNickname
        {
            get
            {
                return _fNickname;
            }
            set
            {
                _fNickname = value;
            }
        }
        public string fGender
        {
            get
            {
                return _fGender;
            }
            set
            {
                _fGender = value;
            }
        }
        public string fBirthday
        {
            get
            {
                return _fBirthday;
            }
            set
            {
                _fBirthday = value;
            }
        }
        public string fPhone
        {
            get
            {
                return _fPhone;
            }
            set
            {
                _fPhone = value;
            }
        }
        public string fTel
        {
            get
            {
                return _fTel;
            }
            set
            {
                _fTel = value;
            }
        }
        public string fSourceId
        {
            get
            {
                return _fSourceId;
            }
            set
            {
                _fSourceId = value;
            }
        }
        public string fIdType
        {
            get
            {
                return _fIdType;
            }
            set
            {
                _fIdType = value;
            }
        }
        public string fIdNum
        {
            get
            {
                return _fIdNum;
            }
            set
            {
                _fIdNum = value;
            }
        }
        public string fEducationId
        {
            get
            {
                return _fEducationId;
            }
            set
            {
                _fEducationId = value;
            }
        }
        public string fCusIntegral
        {
            get
            {
                return _fCusIntegral;
            }
            set
            {
                _fCusIntegral = value;
            }
        }
        public string fCusMerRel
        {
            get
            {
                return _fCusMerRel;
            }
            set
            {
                _fCusMerRel = value;
            }
        }
        public string fCusMerName
        {
            get
            {
                return _fCusMerName;
            }
            set
            {
                _fCusMerName = value;
            }
        }
        public string fRegisterShop
        {
            get
            {
                return _fRegisterShop;
            }
            set
            {
                _fRegisterShop = value;
            }
        }
        public string fCusMail
        {
            get
            {
                return _fCusMail;
            }
            set
            {
                _fCusMail = value;
            }
        }

        /// <summary>
        /// Returns the live list, so Add or Remove on the result changes this object's contents
        /// directly.
        /// </summary>
        public List<MemberBusinessReadCardRetCardInfo> cardList
        {
            get
            {
                return _cardList;
            }
            set
            {
                _cardList = value;
            }
        }
    }
    /// <summary>
    /// Single card entry inside a customer record. Every field, money and cost included, is a
    /// string defaulting to string.Empty.
    /// </summary>
    public class MemberBusinessReadCardRetCardInfo
    {
        private string _fId = string.Empty;
        private string _fCardCode = string.Empty;
        private string _fDarkCode = string.Empty;
        private string _fMoney = string.Empty;
        private string _fCost = string.Empty;
        private string _fState = string.Empty;
        private string _fcardType = string.Empty;
        private string _fItemId = string.Empty;
        private string _fEffectiveTime = string.Empty;

        /// <summary>
        /// Declared without an access modifier, so it is private. It is reached only through
        /// fIsEcard, whose name differs from the field's.
        /// </summary>
        string _F_IS_ECARD = string.Empty;

        /// <summary>
        /// Also private by default and exposed only through fUseType.
        /// </summary>
        string _fUseType = string.Empty;

        public string fUseType
        {
            get
            {
                return _fUseType;
            }
            set
            {
                _fUseType = value;
            }
        }
        public string fEffectiveTime
        {
            get
            {
                return _fEffectiveTime;
            }
            set
            {
                _fEffectiveTime = value;
            }
        }
        public string fItemId
        {
            get
            {
                return _fItemId;
            }
            set
            {
                _fItemId = value;
            }
        }
        /// <summary>
        /// Reads and writes _F_IS_ECARD; the class gives its value no meaning.
        /// </summary>
        public string fIsEcard
        {
            get
            {
                return _F_IS_ECARD;
            }
            set
            {
                _F_IS_ECARD = value;
            }
        }
        public string fId
        {
            get
            {
                return _fId;
            }
            set
            {
                _fId = value;
            }
        }
        public string fCardCode
        {
            get
            {
                return _fCardCode;
            }
            set
            {
                _fCardCode = value;
            }
        }
        public string fDarkCode
        {
            get
            {
                return _fDarkCode;
            }
            set
            {
                _fDarkCode = value;
            }
        }
        public string fMoney
        {
            get
            {
                return _fMoney;
            }
            set
            {
                _fMoney = value;
            }
        }
        /// <summary>
        /// Money and cost are kept as text, so any arithmetic needs parsing outside this class, and
        /// a value that does not parse is not caught here.
        /// </summary>
        public string fCost
        {
            get
            {
                return _fCost;
            }
            set
            {
                _fCost = value;
            }
        }
        public string fState
        {
            get
            {
                return _fState;
            }
            set
            {
                _fState = value;
            }
        }
        /// <summary>
        /// fcardType has a lowercase c, unlike the other f-prefixed names, and
        /// MemberBusinessBindCard and QueryCardListByState use the same spelling.
        /// </summary>
        public string fcardType
        {
            get
            {
                return _fcardType;
            }
            set
            {
                _fcardType = value;
            }
        }
    }

    /// <summary>
    /// Flat input for binding a card: card identity and batch values, merchant and shop scope,
    /// operator and terminal, a customer code and a time string. It shares card field names with
    /// MemberBusinessReadCardRetCardInfo but does not derive from it, so moving values between the
    /// two is a member-by-member copy.
    /// </summary>
    public class MemberBusinessBindCard
    {
        private string _fId = string.Empty;
        private string _fCardCode = string.Empty;
        private string _fDarkCode = string.Empty;
        private string _fMoney = string.Empty;
        private string _fCost = string.Empty;
        private string _fcardFaceValue = string.Empty;
        private string _fSendCardBatchId = string.Empty;
        private string _fMakeBatchId = string.Empty;
        private string _fMakeTime = string.Empty;
        private string _fState = string.Empty;
        private string _fcardType = string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _keyt = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _terminalNo = string.Empty;
        private string _fcusCode = string.Empty;
        /// <summary>
        /// time is a string; no format is imposed here.
        /// </summary>
        private string _time = string.Empty;

        /// <summary>
        /// Stored as a plain string like every other field, with no transformation applied.
        /// </summary>
        private string _cardPassWord = string.Empty;
        /// <summary>
        /// Private by default and reached only through fIsEcard.
        /// </summary>
        string _F_IS_ECARD = string.Empty;
        public string cardPassWord
        {
            get
            {
                return _cardPassWord;
            }
            set
            {
                _cardPassWord = value;
            }
        }
        public string fIsEcard
        {
            get
            {
                return _F_IS_ECARD;
            }
            set
            {
                _F_IS_ECARD = value;
            }
        }

        public string fcusCode
        {
            get
            {
                return _fcusCode;
            }
            set
            {
                _fcusCode = value;
            }
        }
        public string merchantId
        {
            get
            {
                return _merchantId;
            }
            set
            {
                _merchantId = value;
            }
        }
        public string shopId
        {
            get
            {
                return _shopId;
            }
            set
            {
                _shopId = value;
            }
        }
        public string keyt
        {
            get
            {
                return _keyt;
            }
            set
            {
                _keyt = value;
            }
        }
        public string operId
        {
            get
            {
                return _operId;
            }
            set
            {
                _operId = value;
            }
        }
        public string operName
        {
            get
            {
                return _operName;
            }
            set
            {
                _operName = value;
            }
        }
        public string terminalNo
        {
            get
            {
                return _terminalNo;
            }
            set
            {
                _terminalNo = value;
            }
        }
        public string fId
        {
            get
            {
                return _fId;
            }
            set
            {
                _fId = value;
            }
        }
        public string fCardCode
        {
            get
            {
                return _fCardCode;
            }
            set
            {
                _fCardCode = value;
            }
        }
        public string fDarkCode
        {
            get
            {
                return _fDarkCode;
            }
            set
            {
                _fDarkCode = value;
            }
        }
        public string fMoney
        {
            get
            {
                return _fMoney;
            }
            set
            {
                _fMoney = value;
            }
        }
        public string fCost
        {
            get
            {
                return _fCost;
            }
            set
            {
                _fCost = value;
            }
        }
        /// <summary>
        /// fcardFaceValue, fMoney and fCost are three separate strings, and the class does not
        /// relate them to one another.
        /// </summary>
        public string fcardFaceValue
        {
            get
            {
                return _fcardFaceValue;
            }
            set
            {
                _fcardFaceValue = value;
            }
        }
        public string fSendCardBatchId
        {
            get
            {
                return _fSendCardBatchId;
            }
            set
            {
                _fSendCardBatchId = value;
            }
        }
        public string fMakeBatchId
        {
            get
            {
                return _fMakeBatchId;
            }
            set
            {
                _fMakeBatchId = value;
            }
        }
        public string fMakeTime
        {
            get
            {
                return _fMakeTime;
            }
            set
            {
                _fMakeTime = value;
            }
        }
        public string fState
        {
            get
            {
                return _fState;
            }
            set
            {
                _fState = value;
            }
        }
        public string fcardType
        {
            get
            {
                return _fcardType;
            }
            set
            {
                _fcardType = value;
            }
        }
        public string time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }
    }
}
