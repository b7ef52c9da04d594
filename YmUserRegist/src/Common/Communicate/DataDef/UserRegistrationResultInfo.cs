/*
 * Turns the service reply DTO into a status, a status type, a redirect URL and a flat list of
 * field errors for the caller. The constructor branches on the reply code. The success code keeps
 * the URL, and the warning code builds one ErrorField per reported field. Any other code, a null
 * reply or any exception gives an error status. Every path in the constructor sets StatusType to
 * UnKnown; callers that know more, as after a web exception, use the parameterless constructor and
 * set the properties themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.UserRegistration.Common.Communicate.DataDef
{
    /// <summary>
    /// ユーザー登録戻りDTO
    /// </summary>
    public class UserRegistrationResultInfo
    {
        private const string successCode = "SUCCESS";

        private const string warningCode = "WARNING";

        public Status Status { get; set; }

        public StatusType StatusType { get; set; }

        public string Url { get; set; }

        public IEnumerable<ErrorField> ErrorFieldList { get; set; }

        public UserRegistrationResultInfo() { }

        public UserRegistrationResultInfo(UserRegistrationResponseDto dto)
        {
            // Picks one code per field. It takes the first non-empty code and replaces it with a
            // later one only when both parse as integers and the later one is smaller. Example:
            // for "30", "10", "20" it picks "30", then "10", and "10" stays. A non-numeric first
            // code is kept. Returns null for a null error or empty details.
            Func<Error, string> getErrCode = (i) =>
            {
                if (i == null || i.Details.Count() == 0) { return null; }

                string errCode = null;
                foreach (var e in i.Details)
                {
                    if (!string.IsNullOrEmpty(e.ErrorCode))
                    {
                        if (errCode == null)
                        {
                            errCode = e.ErrorCode;
                        }
                        else
                        {
                            int paserrCode1 = 0;
                            int paserrCode2 = 0;
                            bool isvalid1 = int.TryParse(errCode, out paserrCode1);
                            bool isvalid2 = int.TryParse(e.ErrorCode, out paserrCode2);

                            if (isvalid1)
                            { 
                                if (isvalid2 && paserrCode1 > paserrCode2)
                                {
                                    errCode = e.ErrorCode;
                                }
                            }
                        }
                    }
                }
                return errCode;
            };

            try
            {
                // A null reply counts as an error and leaves Url and ErrorFieldList null.
                if (dto == null) { Status = Status.Error; StatusType = StatusType.UnKnown; return; }
                switch (dto.Code)
                {
                    case successCode:
                        Status = Status.Success;
                        StatusType = StatusType.UnKnown;
                        this.Url = dto.Url;
                        break;

                    case warningCode:
                        Status = Status.Warning;
                        StatusType = StatusType.UnKnown;
                        var typeErrFieldMap = new List<ErrorField>();

                        // A missing Errors array, or a field whose Details is null, throws here or
                        // inside getErrCode, and the catch below turns that into an error status.
                        foreach (var err in dto.Errors)
                        {
                            // Code and message come from the first detail whose code equals the
                            // chosen code; with no chosen code both are null.
                            var errField = new ErrorField()
                            {
                                FieldName = err.FieldName,
                                ErrorCode = getErrCode(err) == null
                                            ? null
                                            : err.Details.Where(d => d.ErrorCode == getErrCode(err)).Select(s => s.ErrorCode).FirstOrDefault(),
                                ErrorMessage = getErrCode(err) == null
                                                ? null
                                                : err.Details.Where(d => d.ErrorCode == getErrCode(err)).Select(s => s.ErrorMesage).FirstOrDefault()
                            };

                            typeErrFieldMap.Add(errField);
                        }

                        this.ErrorFieldList = typeErrFieldMap;

                        break;

                    default:
                        this.Status = Status.Error;
                        this.StatusType = StatusType.UnKnown;
                        break;
                }
            }
            catch
            {
                // ErrorFieldList is cleared so a failure leaves no field errors set.
                this.Status = Status.Error;
                this.StatusType = StatusType.UnKnown;
                this.ErrorFieldList = null;
            }
        }
    }

    /// <summary>
    /// One reported field with the single error code and message chosen for it.
    /// </summary>
    public class ErrorField
    {
        public string FieldName { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
