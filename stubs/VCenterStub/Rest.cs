// Stand-in vCenter server for MivaTo's tests and trials: the CIS REST session and tagging calls,
// answered from the inventory file's accounts, tag categories, tags and tag attachments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace VCenterStub
{
    public static class Rest
    {
        const string Prefix = "/rest/com/vmware/cis/";
        /// <summary>
        /// Session ids stay valid here until a DELETE on the session, with no idle timeout, unlike
        /// vCenter, which ends sessions left idle.
        /// </summary>
        static readonly HashSet<string> sessions = new HashSet<string>();

        public static HttpResponse Handle(HttpRequest req)
        {
            Inventory inv = Program.Inv;
            string path = req.Path.Substring(Prefix.Length).TrimEnd('/');
            if (path == "session" && req.Method == "POST")
            {
                string user = null, password = null;
                string auth = req.Header("Authorization");
                if (auth != null && auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                {
                    string pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim()));
                    int c = pair.IndexOf(':');
                    if (c >= 0) { user = pair.Substring(0, c); password = pair.Substring(c + 1); }
                }
                if (user == null || inv.FindAccount(user, password) == null)
                {
                    HttpResponse r = Json(401, "Unauthorized", Error("com.vmware.vapi.std.errors.unauthenticated"));
                    r.Headers.Add(new KeyValuePair<string, string>("WWW-Authenticate", "Basic realm=\"VAPI endpoint\""));
                    return r;
                }
                string id = Guid.NewGuid().ToString("N");
                lock (sessions) sessions.Add(id);
                return Json(200, "OK", new JObject { ["value"] = id });
            }

            string session = req.Header("vmware-api-session-id");
            bool known;
            lock (sessions) known = session != null && sessions.Contains(session);
            if (!known)
                return Json(401, "Unauthorized", Error("com.vmware.vapi.std.errors.unauthenticated"));

            if (path == "session" && req.Method == "DELETE")
            {
                lock (sessions) sessions.Remove(session);
                return Json(200, "OK", new JObject());
            }
            if (path == "tagging/category" && req.Method == "GET")
                return Json(200, "OK", new JObject { ["value"] = new JArray(inv.TagCategories.Select(c => c.id)) });
            if (path.StartsWith("tagging/category/id:") && req.Method == "GET")
            {
                string id = path.Substring("tagging/category/id:".Length);
                TagCategory c = inv.TagCategories.FirstOrDefault(x => x.id == id);
                if (c == null) return Json(404, "Not Found", Error("com.vmware.vapi.std.errors.not_found"));
                // used_by is always an empty list here, whereas vCenter returns the used-by
                // entries stored on the category.
                return Json(200, "OK", new JObject
                {
                    ["value"] = new JObject
                    {
                        ["id"] = c.id,
                        ["name"] = c.name,
                        ["description"] = c.description ?? "",
                        ["cardinality"] = c.cardinality,
                        ["associable_types"] = new JArray(c.associableTypes ?? new string[0]),
                        ["used_by"] = new JArray()
                    }
                });
            }
            if (path == "tagging/tag" && req.Method == "GET")
                return Json(200, "OK", new JObject { ["value"] = new JArray(inv.Tags.Select(t => t.id)) });
            if (path.StartsWith("tagging/tag/id:") && req.Method == "GET")
            {
                string id = path.Substring("tagging/tag/id:".Length);
                Tag t = inv.Tags.FirstOrDefault(x => x.id == id);
                if (t == null) return Json(404, "Not Found", Error("com.vmware.vapi.std.errors.not_found"));
                // used_by is always an empty list here, whereas vCenter returns the used-by
                // entries stored on the tag.
                return Json(200, "OK", new JObject
                {
                    ["value"] = new JObject
                    {
                        ["id"] = t.id,
                        ["name"] = t.name,
                        ["description"] = t.description ?? "",
                        ["category_id"] = t.categoryId,
                        ["used_by"] = new JArray()
                    }
                });
            }
            if (path.StartsWith("tagging/tag-association/id:") && req.Method == "POST" && req.Query == "~action=list-attached-objects")
            {
                string id = path.Substring("tagging/tag-association/id:".Length);
                if (!inv.Tags.Any(x => x.id == id)) return Json(404, "Not Found", Error("com.vmware.vapi.std.errors.not_found"));
                return Json(200, "OK", new JObject
                {
                    ["value"] = new JArray(inv.TagAttachments.Where(a => a.tagId == id)
                        .Select(a => new JObject { ["id"] = a.objectId, ["type"] = a.objectType }))
                });
            }
            return Json(404, "Not Found", Error("com.vmware.vapi.std.errors.not_found"));
        }

        static JObject Error(string type)
        {
            return new JObject { ["type"] = type, ["value"] = new JObject { ["messages"] = new JArray() } };
        }

        static HttpResponse Json(int status, string reason, JObject body)
        {
            return new HttpResponse
            {
                Status = status,
                Reason = reason,
                ContentType = "application/json",
                Body = Encoding.UTF8.GetBytes(body.ToString(Newtonsoft.Json.Formatting.None))
            };
        }
    }
}
