/*
 * Holds a rich-text message as a tree of nodes whose top level ends with an always_on_end node, so
 * added text goes before that node. A message is built from nodes, from plain text, or from stored
 * content through DeserializeOrCreate, which falls back to a single text node when the content is
 * not a JSON node array. ToString flattens the tree to text, and GetUserCodesMentioned gathers
 * numeric mention ids at any depth.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.MentionDTO
{
    public class MentionableMessage : IEnumerable<MentionableMessageNode>
    {
        // Json Serializer/Deserializer settings
        private static readonly JsonSerializerOptions JSON_OPTIONS_MENTIONABLE_MESSAGE = new()
        {
            PropertyNameCaseInsensitive = true,
            Converters =
            {
                new JsonStringEnumConverter(JsonNamingPolicy.SnakeCaseLower, allowIntegerValues: true),
            },
        };

        /// <summary>
        /// Each constructor leaves the closing node last, which AddText relies on when it inserts
        /// at Count - 1.
        /// </summary>
        [JsonInclude]
        private List<MentionableMessageNode> nodes;
        /// <summary>
        /// Starts with only the closing node, whose Children list is empty but not null.
        /// </summary>
        public MentionableMessage()
        {
            nodes = new()
            {
                new()
                {
                    Type = MentionableMessageNodeType.always_on_end,
                    Children = new(),
                },
            };
        }

        /// <summary>
        /// The given nodes go before the closing node and keep their order; a null sequence makes
        /// InsertRange throw.
        /// </summary>
        public MentionableMessage(IEnumerable<MentionableMessageNode> nodes) : this()
        {
            this.nodes.InsertRange(0, nodes);
        }

        /// <summary>
        /// The raw text becomes one text node placed before the closing node.
        /// </summary>
        public MentionableMessage(string text) : this()
        {
            this.AddText(text);
        }

        public override string ToString()
        {
            StringBuilder sb = new();
            this.GetContentRecursively(this.nodes, sb);

            return sb.ToString();
        }

        /// <summary>
        /// Walks depth first and writes a node's own text before its children: br adds
        /// Environment.NewLine and ignores Content, and other nodes add Content when it is
        /// non-empty. [text "Hi", br, text "there"] gives "Hi", a newline, then "there".
        /// </summary>
        private void GetContentRecursively(List<MentionableMessageNode> nodeList, StringBuilder sb)
        {
            if (nodeList == null || nodeList.Count == 0)
            {
                return;
            }

            foreach (var node in nodeList)
            {
                if (node.Type == MentionableMessageNodeType.br)
                {
                    // Replace html <br> with ENVIRONMENT.NEWLINE
                    sb.Append(Environment.NewLine);
                }
                else if (!String.IsNullOrEmpty(node.Content))
                {
                    sb.Append(node.Content);
                }

                if (node.Children != null && node.Children.Count > 0)
                {
                    this.GetContentRecursively(node.Children, sb);
                }
            }
        }

        /// <summary>
        /// Yields only the top-level nodes, including the closing node; children are not visited.
        /// </summary>
        public IEnumerator<MentionableMessageNode> GetEnumerator()
        {
            foreach (var node in this.nodes)
            {
                yield return node;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public HashSet<long> GetUserCodesMentioned()
        {
            return GetUserCodesMentioned(this);
        }

        /// <summary>
        /// Adds the ContentId of each mention node that parses as a long and skips the rest, then
        /// recurses by wrapping each Children list in a temporary message; mentioning user 7 twice
        /// still yields {7}.
        /// </summary>
        private HashSet<long> GetUserCodesMentioned(MentionableMessage message)
        {
            HashSet<long> usersMentioned = new ();

            foreach(var node in message)
            {
                if(node.Type == MentionableMessageNodeType.mention &&
                    long.TryParse(node.ContentId, out var usercode))
                {
                    usersMentioned.Add(usercode);
                }

                if (node.Children != null && node.Children.Count > 0)
                {
                    var usersMentionedInChildren = GetUserCodesMentioned(new MentionableMessage { nodes = node.Children });
                    usersMentioned.UnionWith(usersMentionedInChildren);
                }
            }

            return usersMentioned;
        }

        /// <summary>
        /// Adds after the existing nodes, before the closing always_on_end node.
        /// </summary>
        public void AddText(string text)
        {
            nodes.Insert(nodes.Count - 1, new MentionableMessageNode
            {
                Type = MentionableMessageNodeType.text,
                Content = text,
            });
        }

        public static MentionableMessage DeserializeOrCreate(string serializedMentionableMessage)
            => DeserializeOrCreate(serializedMentionableMessage, out _);

        /// <summary>
        /// Empty input gives a message holding only the closing node. A JSON node array gets a new
        /// closing node. A JsonException turns the whole string into one text node and sets
        /// createdNewMessage.
        /// </summary>
        private static MentionableMessage DeserializeOrCreate(string serializedMentionableMessage, out bool createdNewMessage)
        {
            createdNewMessage = false;

            if (string.IsNullOrEmpty(serializedMentionableMessage))
            {
                return new MentionableMessage();
            }

            try
            {
                return new MentionableMessage(
                    JsonSerializer.Deserialize<List<MentionableMessageNode>>(serializedMentionableMessage, JSON_OPTIONS_MENTIONABLE_MESSAGE)
                );
            }
            catch (JsonException)
            {
                createdNewMessage = true;
                return new MentionableMessage(serializedMentionableMessage);
            }
        }

        /// <summary>
        /// Only the plain-text fallback is rewritten. As an IEnumerable of nodes, the message
        /// serializes to a JSON array, the same shape DeserializeOrCreate reads back, so "hello"
        /// becomes a text node followed by the closing node.
        /// </summary>
        public static AnswerDTO<string> NormalizeSerialization(string content)
        {
            var mentionableMessage = DeserializeOrCreate(serializedMentionableMessage: content, out var createdNewMessage);
            return createdNewMessage
                ? JsonSerializer.Serialize(mentionableMessage, JSON_OPTIONS_MENTIONABLE_MESSAGE)
                : content;
        }
    }


}
