/*
 * Holds a success flag and optional message, error, warning and count texts as plain settable
 * properties, with no logic.
 */
using QualaTec.Auth.Contract;

namespace QualaTec.Erp.Service.PostServices
{
    public class PostBaseReponseData
    {
        public bool success { get; set; }

        public string message { get; set; }

        public string errorField { get; set; }

        public string errorId { get; set; }

        public string warning { get; set; }

        /// <summary>
        /// The count is kept as text, so callers must parse it themselves.
        /// </summary>
        public string COUNT { get; set; }
    }
}
