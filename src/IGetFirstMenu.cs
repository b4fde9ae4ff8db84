/*
 * Declares a WCF service contract in which every operation is an HTTP GET whose result the web
 * runtime serializes as JSON. No UriTemplate is given, so each operation is reached at a path
 * equal to its method name. Each argument is read from the query-string entry with the parameter's
 * name, so renaming a method or a parameter changes the URL that existing clients call. Most ids,
 * counts and coordinates travel as strings and must be parsed by the implementing class; only
 * getReviewCount and getReviewAVG take an int.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace WelmeTra
{
    /// <summary>
    /// ServiceContract only marks the interface for WCF; the WebGet attributes take effect only on
    /// an endpoint that uses WebHttpBinding with the web HTTP behavior.
    /// </summary>
    [ServiceContract]
    public interface IGetFirstMenu
    {
        /// <summary>
        /// Only ids and an image name travel here, all as strings in the URL of a GET without a
        /// body, so no image bytes pass through this operation.
        /// </summary>
        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool UpLoadImage(string BranchID, string ListID, string UserID, string ImageName);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<Image> GetImages(string BranchID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<FullReview> GetReview(string branchID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool WriteReview(string branchID, string listID, string userID, string kouwei, string huanjing, string fuwu, string reviewcontent);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<SecondList> GetSecondMenuList(string id, string pageCount);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        int GetSecondListCount(string indexCode);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<Category> GetList(string id);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<DALNORIATitle> GetThirdMenuList(string id, string longitudeString, string latitudeString);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<DALNORIADetail> GetDetailList(string id);

        /// <summary>
        /// A branchID that does not parse as an integer is rejected by WCF's query-string
        /// conversion before the operation runs, unlike the string-typed ids elsewhere.
        /// </summary>
        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        int getReviewCount(int branchID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        double getReviewAVG(int branchID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<DALNORIATitle> GetSearchResult(string text, string city, String longitudeString, String latitudeString);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<DALNORIATitle> GetBookmarks(string ids, string longitudeString, string latitudeString);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<DALNORIATitle> GetHistorys(string ids, string longitudeString, string latitudeString);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<string> GetCitiesByName(string name);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool ReportLog(string id, string mark, string comment);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        UserStats GetUserStats(string UserID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        string SendMail();

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool UpdateData(string BranchID, string Type);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<UserImage> GetUserImages(string UserID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool DeleteImage(string ID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<UserReveiw> GetUserReviews(string UserID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool DeleteReview(string ID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool SaveBookmark(string UserID, string BranchID);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool GetBookmark(string UserID);

        /// <summary>
        /// Where GetSearchResult returns DALNORIATitle items, this one takes a count argument and
        /// returns SearchObject, which extends DALNORIATitle with address, hours, tags and image
        /// fields.
        /// </summary>
        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<SearchObject> GetSearchResults(string text, string city, String longitudeString, String latitudeString, string count);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<SearchObject> GetUserHistory(string stringIDs, string longitudeString, string latitudeString);

        /// <summary>
        /// Both logins answer with a list of HizoUser rather than a single object, so the JSON body
        /// is always an array.
        /// </summary>
        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<HizoUser> WechatLogin(string nickname, string uid);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<HizoUser> Login(string email, string password);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        List<string> Register(string username, string email, string password);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool EditNickname(string userID, string nickname);

        [OperationContract]
        [WebGet(ResponseFormat = WebMessageFormat.Json)]
        bool EditPassword(string userID, string currentPassword, string newPassword);
    }
}
