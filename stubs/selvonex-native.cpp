// Stand-in for the native engine library (libselvonex-native.so) that the SELVONEX binding calls
// through amplcsharpPINVOKE. It is not the engine: it keeps the model statements, data statements
// and options it is sent, and hands all modelling work (parsing, evaluation, CSV tables, LP and MIP
// solving) to GLPK's GNU MathProg. To answer anything it writes one MathProg text, model + solve;
// + the query statements + data; + data + end;, and runs it through glp_mpl_*; after a Solve the
// problem is solved again on each run. Models are therefore written in MathProg.
#include <glpk.h>
#include <unistd.h>
#include <limits.h>
#include <sys/stat.h>
#include <algorithm>
#include <atomic>
#include <cfloat>
#include <cmath>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <fstream>
#include <functional>
#include <map>
#include <memory>
#include <mutex>
#include <sstream>
#include <stdexcept>
#include <string>
#include <thread>
#include <vector>

#define API extern "C" __attribute__((visibility("default")))

// ---- values, frames, exceptions and the callbacks of the managed side ----

struct Val {
  bool isStr = false;
  double num = 0;
  std::string str;
};

static char* dup(const std::string& s) { return strdup(s.c_str()); }  // freed by the marshaller

static std::string fmtNum(double d) {
  char b[32];
  snprintf(b, sizeof b, "%.15g", d);
  if (strtod(b, nullptr) != d) snprintf(b, sizeof b, "%.17g", d);
  return b;
}

static std::string text(const Val& v) { return v.isStr ? v.str : fmtNum(v.num); }

// A MathProg literal: numbers as they are, strings quoted.
static std::string literal(const Val& v) {
  if (!v.isStr) return fmtNum(v.num);
  std::string r = "'";
  for (char c : v.str) r += c == '\'' ? std::string("''") : std::string(1, c);
  return r + "'";
}

// What MathProg prints with %s: a number when it reads as one, else a string.
static Val parseVal(const std::string& s) {
  Val v;
  char* end = nullptr;
  double d = strtod(s.c_str(), &end);
  if (!s.empty() && strchr("0123456789+-.", s[0]) && *end == 0)
    v.num = std::fabs(d) >= DBL_MAX ? std::copysign(INFINITY, d) : d;
  else
    v.isStr = true, v.str = s;
  return v;
}

struct DataFrame {
  int nIndex = 0;
  std::vector<std::string> headers;
  std::vector<std::vector<Val>> rows;

  std::string toString() const {
    std::vector<std::vector<std::string>> cells{headers};
    for (auto& r : rows) {
      cells.emplace_back();
      for (auto& v : r) cells.back().push_back(text(v));
    }
    std::vector<size_t> width(headers.size());
    for (auto& r : cells)
      for (size_t c = 0; c < r.size() && c < width.size(); c++) width[c] = std::max(width[c], r[c].size());
    std::string out;
    for (auto& r : cells) {
      for (size_t c = 0; c < r.size() && c < width.size(); c++)
        out += (c == 0 ? "" : (int)c == nIndex ? " | " : "  ") + r[c] + std::string(c + 1 < r.size() ? width[c] - r[c].size() : 0, ' ');
      out += "\n";
    }
    return out;
  }
};

struct SELVONEXException : std::runtime_error {
  std::string source, message;
  int line, offset;
  SELVONEXException(const std::string& src = "", int ln = 0, int off = 0, const std::string& msg = "")
      : std::runtime_error(ln ? (src.empty() ? "-" : src) + ":" + std::to_string(ln) + ":" + std::to_string(off) + ": " + msg : msg),
        source(src), message(msg), line(ln), offset(off) {}
};

struct OutputHandler { void (*output)(int, const char*) = nullptr; };
struct ErrorHandler { void (*error)(void*) = nullptr; void (*warning)(void*) = nullptr; };
struct Runnable { void (*run)() = nullptr; };

enum OutputKind { DISPLAY, PRINTF, SOLVE, SHOW, EXPAND };

static void (*pendApplication)(const char*);
static void (*pendSELVONEX)(void*);

// Runs f for an exported function; an exception is left pending for the managed wrapper.
template <class R, class F> static R call(R dflt, F f) {
  try {
    return f();
  } catch (SELVONEXException& e) {
    pendSELVONEX(new SELVONEXException(e));
  } catch (std::exception& e) {
    pendApplication(e.what());
  }
  return dflt;
}

// ---- reading statements ----

struct Tok {
  char type;  // 'a' name, '0' number, '"' string, else the punctuation character
  std::string text;
  size_t pos, end;
};

static std::vector<Tok> lex(const std::string& s) {
  std::vector<Tok> t;
  for (size_t i = 0; i < s.size();) {
    char c = s[i];
    size_t j = i + 1;
    if (isspace((unsigned char)c)) { i++; continue; }
    if (c == '#') { i = std::min(s.find('\n', i), s.size()); continue; }
    if (c == '/' && s.compare(i, 2, "/*") == 0) { i = std::min(s.find("*/", i), s.size() - 2) + 2; continue; }
    Tok k{c, std::string(1, c), i, j};
    if (isalpha((unsigned char)c) || c == '_') {
      while (j < s.size() && (isalnum((unsigned char)s[j]) || s[j] == '_')) j++;
      if (s.compare(i, j - i, "s") == 0 && s.compare(j, 3, ".t.") == 0) j += 3;
      k = Tok{'a', s.substr(i, j - i), i, j};
    } else if (isdigit((unsigned char)c) || (c == '.' && isdigit((unsigned char)s[j]))) {
      while (j < s.size() && (isalnum((unsigned char)s[j]) || s[j] == '.' || ((s[j] == '+' || s[j] == '-') && tolower(s[j - 1]) == 'e'))) j++;
      k = Tok{'0', s.substr(i, j - i), i, j};
    } else if (c == '\'' || c == '"') {
      std::string v;
      for (; j < s.size() && !(s[j] == c && (j + 1 >= s.size() || s[j + 1] != c)); j++) {
        if (s[j] == c) j++;  // a doubled quote stands for one
        v += s[j];
      }
      k = Tok{'"', v, i, std::min(j + 1, s.size())};
    }
    t.push_back(k);
    i = k.end;
  }
  return t;
}

// How a token changes the depth of brackets.
static int nesting(char type) { return strchr("([{", type) ? 1 : strchr(")]}", type) ? -1 : 0; }

enum StmtKind { NONE, SET, PARAM, VAR, OBJ, CON, TABLE };

struct Stmt {
  std::string text, src, name;  // name: the entity declared, or the parameter or set a data statement assigns
  int line = 1, col = 0, kind = NONE;
  bool on = true;  // a table statement is run only once ReadTable has named it
};

// Splits text into statements, each ending at a ';' outside brackets, with the line and column of its start.
static std::vector<Stmt> split(const std::string& s, const std::string& src) {
  std::vector<Stmt> out;
  std::vector<Tok> t = lex(s);
  size_t scanned = 0, lineStart = 0, start = 0;
  int line = 1, depth = 0;
  for (size_t i = 0; i < t.size(); i++) {
    if (i == start) {
      for (; scanned < t[i].pos; scanned++)
        if (s[scanned] == '\n') line++, lineStart = scanned + 1;
      out.emplace_back();
      out.back().src = src, out.back().line = line, out.back().col = (int)(t[i].pos - lineStart);
    }
    depth += nesting(t[i].type);
    if ((t[i].type == ';' && depth <= 0) || i + 1 == t.size()) {
      out.back().text = s.substr(t[start].pos, t[i].end - t[start].pos);
      start = i + 1, depth = 0;
    }
  }
  return out;
}

static std::string join(const std::vector<std::string>& v, const std::string& sep) {
  std::string r;
  for (size_t i = 0; i < v.size(); i++) r += (i ? sep : "") + v[i];
  return r;
}

// An entity's indexing, with a dummy for every index position, and what its declaration says.
struct Decl {
  int kind = NONE, dimen = 1;
  std::string name, cond, rest;  // rest: what follows the indexing
  std::vector<std::string> entries, dummies, sets, cols;
  bool symbolic = false;

  std::string indexing() const { return entries.empty() ? "" : "{" + join(entries, ", ") + (cond.empty() ? "" : " : " + cond) + "}"; }
  std::string ref() const { return name + (dummies.empty() ? "" : "[" + join(dummies, ",") + "]"); }
};

// ---- the engine ----

struct Environment {
  struct Iter { Environment* env; size_t i; };
  std::vector<std::pair<std::string, std::string>> entries;
  std::vector<std::unique_ptr<Iter>> iters;  // iterators live as long as their environment
  Iter* at(size_t i) {
    iters.emplace_back(new Iter{this, i});
    return iters.back().get();
  }
};

struct Option { bool has = false; std::string str; double num = 0; };

struct Solution { int status = 0; std::string objective; double value = 0; };

static std::mutex glpkLock;  // one MathProg run at a time: it changes into the engine's directory

static int collect(void* info, const char* s) {
  *(std::string*)info += s;
  return 1;
}

struct Engine {
  std::vector<Stmt> model, data;
  std::vector<std::pair<std::string, std::string>> options;
  std::string dir;
  bool solved = false;
  OutputHandler* out = nullptr;
  ErrorHandler* err = nullptr;
  std::recursive_mutex lock;
  std::thread worker;
  std::atomic<bool> interrupted{false};

  explicit Engine(Environment* env) {
    char b[PATH_MAX];
    dir = getcwd(b, sizeof b) ? b : "/";
    if (env) options = env->entries;
  }

  ~Engine() { settle(); }

  // Waits for the async work, unless this is its own thread.
  void settle() {
    if (worker.joinable()) worker.get_id() == std::this_thread::get_id() ? worker.detach() : worker.join();
  }

  // Runs f under the engine's lock; an engine error goes to the error handler when one is set.
  template <class R, class F> R op(R dflt, F f) {
    std::lock_guard<std::recursive_mutex> g(lock);
    interrupted = false;
    try {
      return f();
    } catch (SELVONEXException& e) {
      if (!err) throw;
      err->error(&e);
    }
    return dflt;
  }

  // Runs work on a background thread, then cb; an error without a handler goes to stderr.
  void async(Runnable* cb, std::function<void()> work) {
    settle();
    interrupted = false;
    worker = std::thread([this, cb, work] {
      {
        std::lock_guard<std::recursive_mutex> g(lock);
        try {
          work();
        } catch (SELVONEXException& e) {
          err ? err->error(&e) : (void)fprintf(stderr, "Error: %s\n", e.what());
        }
      }
      if (cb && cb->run) cb->run();
      glp_free_env();
    });
  }

  void emit(int kind, const std::string& msg) {
    if (msg.empty()) return;
    if (out && out->output) out->output(kind, msg.c_str());
    else fputs(msg.c_str(), stdout), fflush(stdout);
  }

  void warn(const std::string& msg) {
    SELVONEXException e("", 0, 0, msg);
    if (err && err->warning) err->warning(&e);
    else fprintf(stderr, "Warning: %s\n", msg.c_str());
  }

  enum Mode { CHECK, RUN, SOLVE };

  // Writes the MathProg text and runs it; returns what display and printf wrote.
  std::string run(const std::vector<Stmt>& queries, Mode mode, const std::function<void(glp_prob*)>& inspect = nullptr, Solution* sol = nullptr) {
    std::string text, msgs, output, base = std::string(P_tmpdir) + "/selvonex-" + std::to_string(getpid());
    std::string mod = base + ".mod", txt = base + ".out";
    std::vector<const Stmt*> owner;  // the statement behind each line of the text
    auto add = [&](const Stmt* s, const std::string& t) {
      text += t + "\n";
      for (long n = std::count(t.begin(), t.end(), '\n'); n >= 0; n--) owner.push_back(s || owner.empty() ? s : owner.back());
    };
    for (auto& s : model)
      if (s.on || mode == CHECK) add(&s, s.text);
    add(nullptr, "solve;");
    for (auto& s : queries) add(&s, s.text);
    add(nullptr, "data;");
    for (auto& s : data) add(&s, s.text);
    add(nullptr, "end;");
    int rc;
    {
      std::lock_guard<std::mutex> g(glpkLock);
      std::ofstream(mod) << text;
      char old[PATH_MAX];
      if (!getcwd(old, sizeof old) || chdir(dir.c_str())) old[0] = 0;
      glp_term_hook(collect, &msgs);
      glp_tran* tran = glp_mpl_alloc_wksp();
      rc = glp_mpl_read_model(tran, mod.c_str(), 0);
      if (!rc && mode != CHECK && !(rc = glp_mpl_generate(tran, txt.c_str()))) {
        glp_prob* P = glp_create_prob();
        glp_mpl_build_prob(tran, P);
        int how = solved || mode == SOLVE ? optimize(P, sol) : GLP_SOL;
        if (inspect) inspect(P);
        rc = glp_mpl_postsolve(tran, P, how);
        glp_delete_prob(P);
      }
      glp_mpl_free_wksp(tran);
      glp_term_hook(nullptr, nullptr);
      if (old[0] && chdir(old)) old[0] = 0;
      std::ifstream f(txt);
      for (std::string line; !rc && std::getline(f, line);)
        if (line.compare(0, 26, "Display statement at line ") != 0) output += line + "\n";
      remove(mod.c_str());
      remove(txt.c_str());
    }
    if (rc) throw failure(msgs, mod, owner);
    return output;
  }

  static int optimize(glp_prob* P, Solution* sol) {
    glp_smcp sp;
    glp_init_smcp(&sp);
    sp.msg_lev = GLP_MSG_OFF;
    glp_simplex(P, &sp);
    int status = glp_get_status(P), how = GLP_SOL;
    if (status == GLP_OPT && glp_get_num_int(P) > 0) {
      glp_iocp ip;
      glp_init_iocp(&ip);
      ip.msg_lev = GLP_MSG_OFF;
      glp_intopt(P, &ip);
      status = glp_mip_status(P), how = GLP_MIP;
    }
    if (sol) {
      const char* name = glp_get_obj_name(P);
      *sol = Solution{status, name ? name : "", how == GLP_MIP ? glp_mip_obj_val(P) : glp_get_obj_val(P)};
    }
    return how;
  }

  // The error MathProg reported as "file:line: message", placed at the statement behind that line.
  static SELVONEXException failure(const std::string& msgs, const std::string& mod, const std::vector<const Stmt*>& owner) {
    std::istringstream in(msgs);
    std::string line, detail, last;
    while (std::getline(in, line)) {
      if (line.compare(0, mod.size() + 1, mod + ":") == 0) {
        size_t n = atoi(line.c_str() + mod.size() + 1), p = line.find(": ", mod.size());
        std::string msg = (p == std::string::npos ? line : line.substr(p + 2)) + (detail.empty() ? "" : " (" + detail + ")");
        const Stmt* s = n > 0 && n <= owner.size() ? owner[n - 1] : nullptr;
        return s ? SELVONEXException(s->src, s->line, s->col, msg) : SELVONEXException("", 0, 0, msg);
      }
      bool progress = line.size() > 3 && (line.compare(line.size() - 3, 3, "...") == 0 || line.find(" were read") != std::string::npos || line.compare(0, 14, "Model has been") == 0);
      detail = progress ? "" : line;
      if (!line.empty()) last = line;
    }
    return SELVONEXException("", 0, 0, last);
  }

  static Stmt internal(const std::string& text) {
    Stmt s;
    s.text = text;
    return s;
  }

  std::string query(const std::string& text) { return run({internal(text)}, RUN); }

  // Adds a statement to the model or the data, keeping it only when MathProg reads it.
  void add(std::vector<Stmt>& to, const Stmt& s) {
    to.push_back(s);
    try {
      run({}, CHECK);
    } catch (...) {
      to.pop_back();
      throw;
    }
  }

  void exec(const std::string& text, const std::string& src, bool dataMode) {
    for (Stmt& s : split(text, src)) {
      if (interrupted) break;
      std::vector<Tok> t = lex(s.text);
      std::string w = t[0].text, w1 = t.size() > 1 ? t[1].text : "";
      if (t.size() <= 2 && (w == "data" || w == "model" || w == "end")) {
        if (w != "end") dataMode = w == "data";
      } else if (dataMode) {
        s.name = (w == "param" || w == "set") && t.size() > 1 && t[1].type == 'a' && w1 != "default" ? w1 : "";
        add(data, s);
      } else if (w == "solve") {
        solve();
      } else if (w == "display" || w == "printf") {
        emit(w == "display" ? DISPLAY : PRINTF, run({s}, RUN));
      } else if (w == "option") {
        for (size_t i = 1; i + 1 < t.size() && t[i].type != ';'; i++) {
          std::string name = t[i++].text, value;
          size_t from = i;
          for (; i < t.size() && t[i].type != ',' && t[i].type != ';'; i++) value += t[i].text;
          if (i > from) setOption(name, value);
          else emit(DISPLAY, "option " + name + " '" + std::unique_ptr<Option>(option(name))->str + "';\n");
        }
      } else {
        static const std::map<std::string, int> kinds{{"set", SET}, {"param", PARAM}, {"var", VAR}, {"minimize", OBJ}, {"maximize", OBJ}, {"s.t.", CON}, {"subject", CON}, {"table", TABLE}, {"check", NONE}};
        auto k = kinds.find(w);
        s.kind = k == kinds.end() ? CON : k->second;
        s.name = k == kinds.end() ? w : w == "subject" && t.size() > 2 ? t[2].text : w1;
        s.on = s.kind != TABLE;
        add(model, s);
      }
    }
  }

  void readFile(const std::string& name, bool dataMode) {
    std::ifstream f(name[0] == '/' ? name : dir + "/" + name);
    if (!f) throw SELVONEXException(name, 0, 0, "cannot open " + name);
    std::stringstream ss;
    ss << f.rdbuf();
    exec(ss.str(), name, dataMode);
  }

  void solve() {
    Solution sol;
    run({}, SOLVE, nullptr, &sol);
    solved = true;
    static const std::map<int, std::string> says{{GLP_OPT, "optimal solution"}, {GLP_FEAS, "feasible solution"}, {GLP_NOFEAS, "infeasible problem"}, {GLP_UNBND, "unbounded problem"}};
    auto s = says.find(sol.status);
    std::string msg = s == says.end() ? "no solution" : s->second;
    emit(SOLVE, msg + (sol.objective.empty() ? "" : "; objective " + sol.objective + " = " + fmtNum(sol.value)) + "\n");
    if (sol.status == GLP_NOFEAS || sol.status == GLP_UNBND) warn("the problem is " + msg.substr(0, msg.find(' ')));
  }

  std::string cd(const char* path) {
    char b[PATH_MAX];
    struct stat st;
    if (!path) return dir;
    std::string p = path[0] == '/' ? path : dir + "/" + path;
    if (!realpath(p.c_str(), b) || stat(b, &st) || !S_ISDIR(st.st_mode)) throw SELVONEXException("", 0, 0, "cannot change directory to " + std::string(path));
    return dir = b;
  }

  void setOption(const std::string& name, const std::string& value) {
    for (auto& o : options)
      if (o.first == name) return (void)(o.second = value);
    options.emplace_back(name, value);
  }

  // The option's value; with a form (int or double) its number, an error when it has another form.
  Option* option(const std::string& name, const char* form = nullptr) {
    std::unique_ptr<Option> o(new Option);
    for (auto& e : options)
      if (e.first == name) o->has = true, o->str = e.second;
    if (o->has && form) {
      char* end = nullptr;
      o->num = strcmp(form, "int") ? strtod(o->str.c_str(), &end) : strtol(o->str.c_str(), &end, 10);
      if (o->str.empty() || *end) throw std::invalid_argument("option " + name + " is not " + form + ": " + o->str);
    }
    return o.release();
  }

  const Stmt& entity(const std::string& name, int kind = -1) {
    for (auto& s : model)
      if (s.name == name && s.kind != NONE && s.kind != TABLE) {
        static const char* kinds[] = {"", "set", "parameter", "variable", "objective", "constraint"};
        if (kind >= 0 && s.kind != kind) throw std::invalid_argument(name + " is not a " + kinds[kind]);
        return s;
      }
    throw std::out_of_range("no entity named " + name);
  }

  std::vector<std::string> names(int kind) {
    std::vector<std::string> r;
    for (auto& s : model)
      if (s.kind == kind) r.push_back(s.name);
    return r;
  }

  Decl decl(const std::string& name) { return parse(entity(name)); }

  Decl parse(const Stmt& s) {
    Decl d;
    d.kind = s.kind, d.name = s.name;
    std::vector<Tok> t = lex(s.text);
    size_t i = 0;
    while (i < t.size() && t[i].text != s.name) i++;
    if (++i < t.size() && t[i].type == '"') i++;
    for (size_t k = i; k < t.size(); k++) {
      d.symbolic |= t[k].text == "symbolic";
      if (t[k].text == "dimen" && k + 1 < t.size()) d.dimen = atoi(t[k + 1].text.c_str());
    }
    if (i < t.size() && t[i].type == '{') {
      auto part = [&](size_t a, size_t b) { return s.text.substr(t[a].pos, t[b - 1].end - t[a].pos); };
      size_t a = ++i;
      for (int depth = 0; i < t.size() && !(depth == 0 && strchr(",:}", t[i].type)); i++) {
        depth += nesting(t[i].type);
        if (depth == 0 && i + 1 < t.size() && strchr(",:}", t[i + 1].type)) {
          entry(d, t, a, i + 1, part(a, i + 1));
          if (t[i + 1].type == ',') a = i + 2, i++;
        }
      }
      if (i < t.size() && t[i].type == ':') {
        size_t c = ++i;
        for (int depth = 0; i < t.size() && !(depth == 0 && t[i].type == '}'); i++) depth += nesting(t[i].type);
        d.cond = part(c, i);
      }
      d.rest = i < t.size() ? s.text.substr(t[i].end) : "";
    }
    return d;
  }

  // One entry of an indexing: "i in S", "(i,j) in S", or a set whose positions get new dummies.
  void entry(Decl& d, const std::vector<Tok>& t, size_t a, size_t b, const std::string& text) {
    std::vector<std::string> dummies;
    size_t in = a;
    if (t[a].type == 'a' && a + 1 < b && t[a + 1].text == "in") in = a + 1, dummies.push_back(t[a].text);
    if (t[a].type == '(') {
      size_t k = a + 1;
      while (k + 1 < b && t[k].type == 'a' && (t[k + 1].type == ',' || t[k + 1].type == ')')) dummies.push_back(t[k].text), k += 2;
      if (k < b && t[k - 1].type == ')' && t[k].text == "in") in = k;
      else dummies.clear();
    }
    std::string set = in == a ? text : text.substr(t[in + 1].pos - t[a].pos);
    if (in == a) {
      int dim = 1;
      if (b == a + 1 && t[a].type == 'a')
        for (auto& s : model)
          if (s.kind == SET && s.name == t[a].text) dim = parse(s).dimen;
      for (int k = 0; k < dim; k++) dummies.push_back("_d" + std::to_string(d.dummies.size() + k + 1));
    }
    d.entries.push_back(in == a ? (dummies.size() > 1 ? "(" + join(dummies, ",") + ")" : dummies[0]) + " in " + set : text);
    d.sets.push_back(set);
    for (auto& x : dummies) d.dummies.push_back(x), d.cols.push_back(set);
  }

  // The rows of printf over an indexing: its dummies, then each expression (as text when asText).
  std::vector<std::vector<Val>> fetch(const std::string& indexing, const std::vector<std::string>& dummies, const std::vector<std::string>& exprs, bool asText) {
    std::vector<std::string> fmt, args = dummies;
    for (size_t i = 0; i < dummies.size() + exprs.size(); i++) fmt.push_back(i < dummies.size() || asText ? "%s" : "%.17g");
    args.insert(args.end(), exprs.begin(), exprs.end());
    std::istringstream in(query("printf " + indexing + " \"" + join(fmt, "\\t") + "\\n\", " + join(args, ", ") + ";"));
    std::vector<std::vector<Val>> rows;
    for (std::string line; std::getline(in, line);) {
      rows.emplace_back();
      std::istringstream cells(line);
      for (std::string c; std::getline(cells, c, '\t');) rows.back().push_back(parseVal(c));
    }
    return rows;
  }

  // As fetch, with expressions whose type is unknown: numbers first, text when MathProg can't convert.
  std::vector<std::vector<Val>> fetchAny(const std::string& indexing, const std::vector<std::string>& dummies, const std::vector<std::string>& exprs) {
    try {
      return fetch(indexing, dummies, exprs, false);
    } catch (SELVONEXException& e) {
      if (e.message.find("cannot convert") == std::string::npos) throw;
    }
    return fetch(indexing, dummies, exprs, true);
  }

  Val value(const std::string& expr) {
    auto rows = fetchAny("", {}, {"(" + expr + ")"});
    return rows.empty() || rows[0].empty() ? Val() : rows[0][0];
  }

  static std::string suffixed(const Decl& d, const std::string& suffix) {
    std::string s = !suffix.empty() ? suffix : d.kind == CON ? "dual" : d.kind == PARAM ? "" : "val";
    return d.ref() + (s.empty() ? "" : "." + s);
  }

  // A set's rows are its members, after the index of its instance; other entities give a column per suffix.
  DataFrame* values(const std::string& name, std::vector<std::string> suffixes) {
    Decl d = decl(name);
    std::unique_ptr<DataFrame> df(new DataFrame);
    std::vector<std::string> exprs;
    if (d.kind == SET) {
      std::vector<std::string> m;
      for (int k = 1; k <= d.dimen; k++) m.push_back("_m" + std::to_string(k)), d.cols.push_back(name);
      d.entries.push_back((m.size() > 1 ? "(" + join(m, ",") + ")" : m[0]) + " in " + d.ref());
      d.dummies.insert(d.dummies.end(), m.begin(), m.end());
    } else {
      if (suffixes.empty()) suffixes.push_back("");
      for (auto& s : suffixes) exprs.push_back(suffixed(d, s)), df->headers.push_back(s.empty() ? name : name + "." + s);
    }
    df->rows = fetch(d.indexing(), d.dummies, exprs, d.symbolic);
    df->nIndex = (int)d.dummies.size();
    df->headers.insert(df->headers.begin(), d.cols.begin(), d.cols.end());
    return df.release();
  }

  DataFrame* getData(const std::vector<std::string>& args) {
    std::unique_ptr<DataFrame> df(new DataFrame);
    auto named = [&](const std::string& a) { return std::any_of(model.begin(), model.end(), [&](const Stmt& m) { return m.name == a && m.kind >= PARAM && m.kind <= CON; }); };
    if (args.size() == 1 && args[0].find_first_not_of(" \t\n") == args[0].find('{')) {
      Stmt s = internal("_e " + args[0]);
      s.name = "_e";
      Decl d = parse(s);
      df->rows = fetchAny(d.indexing(), d.dummies, {d.rest});
      df->headers = d.dummies;
      df->headers.push_back(d.rest.substr(std::min(d.rest.find_first_not_of(" \t\n"), d.rest.size())));
      df->nIndex = (int)d.dummies.size();
    } else if (!args.empty() && std::all_of(args.begin(), args.end(), named)) {
      Decl first = decl(args[0]);
      std::vector<std::string> exprs;
      bool text = false;
      for (auto& a : args) {
        Decl d = decl(a);
        d.dummies = first.dummies;
        exprs.push_back(suffixed(d, ""));
        text |= d.symbolic;
      }
      df->rows = fetch(first.indexing(), first.dummies, exprs, text);
      df->headers = first.cols;
      df->headers.insert(df->headers.end(), args.begin(), args.end());
      df->nIndex = (int)first.dummies.size();
    } else {
      df->headers = args;
      df->rows.emplace_back();
      for (auto& a : args) df->rows[0].push_back(value(a));
    }
    return df.release();
  }

  // Replaces the data statements that assign name with text, kept only when MathProg reads it.
  void assign(const std::string& name, const std::string& text) {
    std::vector<Stmt> old = data;
    data.erase(std::remove_if(data.begin(), data.end(), [&](const Stmt& s) { return s.name == name; }), data.end());
    Stmt s = internal(text);
    s.name = name;
    try {
      add(data, s);
    } catch (...) {
      data = old;
      throw;
    }
  }

  static std::string tuple(const std::vector<Val>& row, size_t from, size_t to, const char* sep) {
    std::vector<std::string> v;
    for (size_t i = from; i < to; i++) v.push_back(literal(row.at(i)));
    return join(v, sep);
  }

  // Column col of df becomes the data of parameter name; with merge, rows not in df keep their values.
  void assignParam(const std::string& name, const DataFrame& df, size_t col, bool merge) {
    Decl d = decl(name);
    if (d.kind != PARAM) throw SELVONEXException("", 0, 0, name + " is not a parameter");
    std::map<std::string, std::string> rows;
    auto put = [&](const std::vector<Val>& r, size_t n, size_t c) { rows[tuple(r, 0, n, " ")] = literal(r.at(c)); };
    if (merge) try {
        for (auto& r : fetch(d.indexing(), d.dummies, {d.ref()}, d.symbolic)) put(r, d.dummies.size(), d.dummies.size());
      } catch (SELVONEXException&) {
        // no values yet
      }
    for (auto& r : df.rows) put(r, df.nIndex, col);
    std::string text = "param " + name + " :=";
    for (auto& r : rows) text += (r.first.empty() ? " " : " " + r.first + " ") + r.second;
    assign(name, text + ";");
  }

  // The rows of df become the members of set name (for an indexed set, after its index columns).
  void assignSet(const std::string& name, const DataFrame& df, size_t columns) {
    Decl d = decl(name);
    if (d.kind != SET) throw SELVONEXException("", 0, 0, name + " is not a set");
    std::map<std::string, std::string> members;
    size_t n = d.dummies.size();
    for (auto& r : df.rows) members[tuple(r, 0, n, ",")] += columns - n > 1 ? " (" + tuple(r, n, columns, ",") + ")" : " " + tuple(r, n, columns, ",");
    std::string text;
    for (auto& m : members) text += (text.empty() ? "" : "\n") + ("set " + name + (n ? "[" + m.first + "]" : "") + " :=") + m.second + ";";
    assign(name, text.empty() ? "set " + name + " := ;" : text);
  }

  void setData(const DataFrame& df, const char* setName) {
    if (setName) assignSet(setName, df, df.nIndex);
    for (size_t c = df.nIndex; c < df.headers.size(); c++) assignParam(df.headers[c], df, c, !setName);
  }

  // Prints the generated rows of constraints and objectives, and the columns of variables.
  void expand(const std::vector<std::string>& names) {
    std::string text;
    std::vector<const Stmt*> stmts;
    for (auto& name : names) stmts.push_back(&entity(name));
    run({}, RUN, [&](glp_prob* P) {
      for (const Stmt* st : stmts) {
        const Stmt& s = *st;
        const std::string& name = s.name;
        auto matches = [&](const char* n) { return n && strncmp(n, name.c_str(), name.size()) == 0 && (n[name.size()] == 0 || n[name.size()] == '['); };
        auto bounds = [&](int type, double lb, double ub, const char* sep) {
          return type == GLP_LO ? " >= " + fmtNum(lb) : type == GLP_UP ? " <= " + fmtNum(ub) : type == GLP_FX ? " = " + fmtNum(lb) : type == GLP_DB ? " >= " + fmtNum(lb) + sep + "<= " + fmtNum(ub) : std::string();
        };
        if (s.kind == VAR) {
          for (int j = 1; j <= glp_get_num_cols(P); j++)
            if (matches(glp_get_col_name(P, j)))
              text += std::string("var ") + glp_get_col_name(P, j) + (glp_get_col_kind(P, j) == GLP_CV ? "" : " integer") + bounds(glp_get_col_type(P, j), glp_get_col_lb(P, j), glp_get_col_ub(P, j), ", ") + ";\n";
          continue;
        }
        std::vector<int> ind(glp_get_num_cols(P) + 1);
        std::vector<double> val(ind.size());
        for (int i = 1; i <= glp_get_num_rows(P); i++) {
          const char* row = glp_get_row_name(P, i);
          if (!matches(row)) continue;
          std::string body;
          std::map<int, double> terms;  // in column order
          for (int k = 1, n = glp_get_mat_row(P, i, ind.data(), val.data()); k <= n; k++) terms[ind[k]] = val[k];
          for (auto& term : terms) {
            double c = term.second;
            body += (body.empty() ? (c < 0 ? "-" : "") : c < 0 ? " - " : " + ") + (std::fabs(c) == 1 ? "" : fmtNum(std::fabs(c)) + "*") + glp_get_col_name(P, term.first);
          }
          double constant = glp_get_obj_name(P) && strcmp(glp_get_obj_name(P), row) == 0 ? glp_get_obj_coef(P, 0) : 0;
          if (constant) body += (constant < 0 ? " - " : " + ") + fmtNum(std::fabs(constant));
          int type = glp_get_row_type(P, i);
          std::string head = s.kind == OBJ ? lex(s.text)[0].text : "subject to";
          if (type == GLP_DB) body = fmtNum(glp_get_row_lb(P, i)) + " <= " + body + " <= " + fmtNum(glp_get_row_ub(P, i));
          else body += bounds(type, glp_get_row_lb(P, i), glp_get_row_ub(P, i), "");
          text += head + " " + row + ":\n\t" + body + ";\n";
        }
      }
    });
    emit(EXPAND, text);
  }

  std::string toString() {
    return "SELVONEX engine (stand-in on GLPK MathProg) in " + dir + ": " + std::to_string(model.size()) + " model statements, " + std::to_string(data.size()) + " data statements, " +
           std::to_string(options.size()) + " options, " + (solved ? "solved" : "not solved");
  }
};

// An entity of an engine, by name; the entity maps hold the names of one kind in declaration order.
struct Ent { Engine* engine; std::string name; };

struct EntMap {
  struct Iter { EntMap* map; size_t i; };
  Engine* engine;
  std::vector<std::string> names;
  std::vector<std::unique_ptr<Iter>> iters;  // iterators live as long as their map
  Iter* at(size_t i) {
    iters.emplace_back(new Iter{this, i});
    return iters.back().get();
  }
};

typedef std::vector<std::string> Strings;

template <class T> static T* orNew(T* p) { return p ? p : new T(); }  // what a call returns after a routed error

static Strings strings(const char** a, int n) { return n > 0 ? Strings(a, a + n) : Strings(); }

// ---- exported functions ----

API void SWIGRegisterExceptionCallbacks_selvonex(void (*application)(const char*), void (*selvonex)(void*)) {
  pendApplication = application, pendSELVONEX = selvonex;
}

API void* SELVONEXException_SWIGUpcast(SELVONEXException* e) { return static_cast<std::runtime_error*>(e); }
API void delete_SELVONEXException(SELVONEXException* e) { delete e; }
API SELVONEXException* new_SELVONEXException__SWIG_0(SELVONEXException* e) { return e ? new SELVONEXException(*e) : new SELVONEXException(); }
API SELVONEXException* new_SELVONEXException__SWIG_1() { return new SELVONEXException(); }
API SELVONEXException* new_SELVONEXException__SWIG_2(const char* cause) { return new SELVONEXException("", 0, 0, cause); }
API SELVONEXException* new_SELVONEXException__SWIG_3(const char* f, int row, int offset, const char* msg) { return new SELVONEXException(f, row, offset, msg); }
API char* SELVONEXException_getSourceName(SELVONEXException* e) { return dup(e->source); }
API char* SELVONEXException_getMessage(SELVONEXException* e) { return dup(e->message); }
API void SELVONEXException_setSourceName(SELVONEXException* e, const char* s) { e->source = s; }
API int SELVONEXException_Offset_get(SELVONEXException* e) { return e->offset; }
API int SELVONEXException_LineNumber_get(SELVONEXException* e) { return e->line; }
API char* runtime_error_what(std::runtime_error* e) { return dup(e->what()); }

API OutputHandler* new_OutputHandler() { return new OutputHandler; }
API void delete_OutputHandler(OutputHandler* h) { delete h; }
API void OutputHandler_director_connect(OutputHandler* h, void (*output)(int, const char*)) { h->output = output; }
API ErrorHandler* new_ErrorHandler() { return new ErrorHandler; }
API void delete_ErrorHandler(ErrorHandler* h) { delete h; }
API void ErrorHandler_director_connect(ErrorHandler* h, void (*error)(void*), void (*warning)(void*)) { h->error = error, h->warning = warning; }
API Runnable* new_Runnable() { return new Runnable; }
API void delete_Runnable(Runnable* r) { delete r; }
API void Runnable_director_connect(Runnable* r, void (*run)()) { r->run = run; }

API Engine* new_SELVONEXBase__SWIG_0() { return new Engine(nullptr); }
API Engine* new_SELVONEXBase__SWIG_1(Environment* env) { return new Engine(env); }
API void delete_SELVONEXBase(Engine* e) { delete e; }
API void SELVONEXBase_close(Engine* e) { e->settle(); }
API void SELVONEXBase_setOutputHandler(Engine* e, OutputHandler* h) { e->out = h; }
API void SELVONEXBase_setErrorHandler(Engine* e, ErrorHandler* h) { e->err = h; }
API char* SELVONEXBase_toString(Engine* e) { return dup(e->toString()); }
API void SELVONEXBase_interrupt(Engine* e) { e->interrupted = true; }

#define OP(dflt, ...) call(dflt, [&] { return e->op(dflt, [&] { __VA_ARGS__ }); })
API void SELVONEXBase_eval(Engine* e, const char* s) { OP(0, e->exec(s, "", false); return 0;); }
API void SELVONEXBase_read(Engine* e, const char* f) { OP(0, e->readFile(f, false); return 0;); }
API void SELVONEXBase_readData(Engine* e, const char* f) { OP(0, e->readFile(f, true); return 0;); }
API void SELVONEXBase_solve(Engine* e) { OP(0, e->solve(); return 0;); }
API void SELVONEXBase_reset(Engine* e) { OP(0, e->model.clear(); e->data.clear(); e->solved = false; return 0;); }
API char* SELVONEXBase_cd__SWIG_0(Engine* e) { return dup(e->dir); }
API char* SELVONEXBase_cd__SWIG_1(Engine* e, const char* d) { return dup(OP(e->dir, return e->cd(d);)); }
API void SELVONEXBase_readTable(Engine* e, const char* name) {
  OP(0, for (auto& s : e->model) if (s.kind == TABLE && s.name == name) {
    bool was = s.on;
    s.on = true;
    try { e->run({}, Engine::RUN); } catch (...) { s.on = was; throw; }
    return 0;
  } throw SELVONEXException("", 0, 0, std::string("no table named ") + name););
}
API Val* SELVONEXBase_getValue(Engine* e, const char* expr) { return orNew(OP((Val*)nullptr, return new Val(e->value(expr));)); }
API void SELVONEXBase_display__SWIG_1(Engine* e, const char** args, int n) { OP(0, e->emit(DISPLAY, e->query("display " + join(strings(args, n), ", ") + ";")); return 0;); }
API DataFrame* SELVONEXBase_getData(Engine* e, const char** args, int n) { return orNew(OP((DataFrame*)nullptr, return e->getData(strings(args, n));)); }
API void SELVONEXBase_setData__SWIG_0(Engine* e, DataFrame* df, const char* set) { OP(0, e->setData(*df, set); return 0;); }
API void SELVONEXBase_setData__SWIG_1(Engine* e, DataFrame* df) { OP(0, e->setData(*df, nullptr); return 0;); }
API void SELVONEXBase_show(Engine* e, Strings* names) {
  OP(0, std::string text; for (auto& n : *names) text += e->entity(n).text + "\n"; e->emit(SHOW, text); return 0;);
}
API void SELVONEXBase_expand(Engine* e, Strings* names) { OP(0, e->expand(*names); return 0;); }

API void SELVONEXBase_evalAsync(Engine* e, const char* s, Runnable* cb) { std::string t = s; e->async(cb, [e, t] { e->exec(t, "", false); }); }
API void SELVONEXBase_readAsync(Engine* e, const char* f, Runnable* cb) { std::string t = f; e->async(cb, [e, t] { e->readFile(t, false); }); }
API void SELVONEXBase_readDataAsync(Engine* e, const char* f, Runnable* cb) { std::string t = f; e->async(cb, [e, t] { e->readFile(t, true); }); }
API void SELVONEXBase_solveAsync(Engine* e, Runnable* cb) { e->async(cb, [e] { e->solve(); }); }

API void SELVONEXBase_setOption(Engine* e, const char* n, const char* v) { e->setOption(n, v); }
API void SELVONEXBase_setIntOption(Engine* e, const char* n, int v) { e->setOption(n, std::to_string(v)); }
API void SELVONEXBase_setDblOption(Engine* e, const char* n, double v) { e->setOption(n, fmtNum(v)); }
API void SELVONEXBase_setBoolOption(Engine* e, const char* n, int v) { e->setOption(n, v ? "1" : "0"); }
API Option* SELVONEXBase_getOption(Engine* e, const char* n) { return e->option(n); }
API Option* SELVONEXBase_getIntOption(Engine* e, const char* n) { return call((Option*)nullptr, [&] { return e->option(n, "int"); }); }
API Option* SELVONEXBase_getDblOption(Engine* e, const char* n) { return call((Option*)nullptr, [&] { return e->option(n, "double"); }); }
API Option* SELVONEXBase_getBoolOption(Engine* e, const char* n) { return call((Option*)nullptr, [&] { return e->option(n, "double"); }); }
#define OPTIONAL(T, R, value) \
  API void delete_Optional##T(Option* o) { delete o; } \
  API int Optional##T##_hasValue(Option* o) { return o->has; } \
  API R Optional##T##_value(Option* o) { return value; }
OPTIONAL(String, char*, dup(o->str))
OPTIONAL(Int, int, (int)o->num)
OPTIONAL(Double, double, o->num)
OPTIONAL(Bool, int, o->num != 0)

API Ent* SELVONEXBase_getEntity(Engine* e, const char* n) { return call((Ent*)nullptr, [&] { return new Ent{e, e->entity(n).name}; }); }
API void delete_Entity(Ent* x) { delete x; }
API char* Entity_name(Ent* x) { return dup(x->name); }
API char* Entity_toString(Ent* x) { return call((char*)nullptr, [&] { return dup(x->engine->entity(x->name).text); }); }
API int Entity_indexarity(Ent* x) { return call(0, [&] { return (int)x->engine->decl(x->name).dummies.size(); }); }
API int Entity_isScalar(Ent* x) { return call(0, [&] { return (int)x->engine->decl(x->name).entries.empty(); }); }
API int Entity_numInstances(Ent* x) {
  Engine* e = x->engine;
  return OP(0, Decl d = e->decl(x->name); return d.entries.empty() ? 1 : (int)e->value("card(" + d.indexing() + ")").num;);
}
API Strings* Entity_getIndexingSets(Ent* x) { return call((Strings*)nullptr, [&] { return new Strings(x->engine->decl(x->name).sets); }); }
API DataFrame* Entity_getValues__SWIG_0(Ent* x) {
  Engine* e = x->engine;
  return orNew(OP((DataFrame*)nullptr, return e->values(x->name, {});));
}
API DataFrame* Entity_getValues__SWIG_1(Ent* x, const char** suffixes, int n) {
  Engine* e = x->engine;
  return orNew(OP((DataFrame*)nullptr, return e->values(x->name, strings(suffixes, n));));
}
API void Entity_setValues(Ent* x, DataFrame* df) {
  Engine* e = x->engine;
  OP(0, e->entity(x->name).kind == SET ? e->assignSet(x->name, *df, df->headers.size()) : e->assignParam(x->name, *df, df->nIndex, true); return 0;);
}

#define ENTITY_KIND(K, KIND) \
  API Ent* SELVONEXBase_get##K(Engine* e, const char* n) { return call((Ent*)nullptr, [&] { return new Ent{e, e->entity(n, KIND).name}; }); } \
  API void* K##_SWIGUpcast(void* p) { return p; } \
  API void* BasicEntity##K##_SWIGUpcast(void* p) { return p; } \
  API void delete_##K(Ent* x) { delete x; } \
  API EntMap* SELVONEXBase_get##K##s(Engine* e) { return new EntMap{e, e->names(KIND), {}}; } \
  API void delete_EntityMap##K(EntMap* m) { delete m; } \
  API EntMap::Iter* EntityMap##K##_begin(EntMap* m) { return m->at(0); } \
  API EntMap::Iter* EntityMap##K##_end(EntMap* m) { return m->at(m->names.size()); } \
  API EntMap::Iter* EntityMap##K##_find(EntMap* m, const char* n) { return m->at(std::find(m->names.begin(), m->names.end(), n) - m->names.begin()); } \
  API unsigned EntityMap##K##_size(EntMap* m) { return (unsigned)m->names.size(); } \
  API void delete_EntityMap##K##_iterator(EntMap::Iter*) {} \
  API int EntityMap##K##_iterator_equals(EntMap::Iter* a, EntMap::Iter* b) { return a->i == b->i; } \
  API int EntityMap##K##_iterator_differs(EntMap::Iter* a, EntMap::Iter* b) { return a->i != b->i; } \
  API Ent* EntityMap##K##_iterator___ref__(EntMap::Iter* it) { return new Ent{it->map->engine, it->map->names.at(it->i)}; } \
  API EntMap::Iter* EntityMap##K##_iterator_postIncrement(EntMap::Iter* it) { return ++it->i, it; }
ENTITY_KIND(Variable, VAR)
ENTITY_KIND(Constraint, CON)
ENTITY_KIND(Objective, OBJ)
ENTITY_KIND(Parameter, PARAM)
ENTITY_KIND(Set, SET)

typedef std::pair<std::string, std::string> Pair;
API Environment* new_Environment() { return new Environment; }
API void delete_Environment(Environment* env) { delete env; }
API void Environment_put(Environment* env, const char* n, const char* v) {
  for (auto& p : env->entries)
    if (p.first == n) return (void)(p.second = v);
  env->entries.emplace_back(n, v);
}
API Environment::Iter* Environment_begin(Environment* env) { return env->at(0); }
API Environment::Iter* Environment_end(Environment* env) { return env->at(env->entries.size()); }
API Environment::Iter* Environment_find(Environment* env, const char* n) {
  size_t i = 0;
  while (i < env->entries.size() && env->entries[i].first != n) i++;
  return env->at(i);
}
API Environment::Iter* new_EnvironmentIterator() { return new Environment::Iter{nullptr, 0}; }
API void delete_EnvironmentIterator(Environment::Iter* it) { delete it; }
API void delete_EnvironmentIteratorTemplate(Environment::Iter*) {}
API int EnvironmentIteratorTemplate_equals(Environment::Iter* a, Environment::Iter* b) { return a->env == b->env && a->i == b->i; }
API int EnvironmentIteratorTemplate_differs(Environment::Iter* a, Environment::Iter* b) { return !EnvironmentIteratorTemplate_equals(a, b); }
API Pair* EnvironmentIteratorTemplate___ref__(Environment::Iter* it) { return call((Pair*)nullptr, [&] { return &it->env->entries.at(it->i); }); }
API Environment::Iter* EnvironmentIteratorTemplate_Clone(Environment::Iter* it, Environment::Iter* other) { return *it = *other, it; }
API Environment::Iter* EnvironmentIteratorTemplate_postIncrement(Environment::Iter* it) { return ++it->i, it; }
API Environment::Iter* EnvironmentIteratorTemplate_postIncrementBy(Environment::Iter* it, int n) { return it->i += n, it->env->at(it->i); }
API Pair* new_EnvironmentIteratorPair__SWIG_0(const char* t, const char* u) { return new Pair(t, u); }
API Pair* new_EnvironmentIteratorPair__SWIG_1(Pair* p) { return p ? new Pair(*p) : new Pair(); }
API void delete_EnvironmentIteratorPair(Pair* p) { delete p; }
API void EnvironmentIteratorPair_first_set(Pair* p, const char* v) { p->first = v; }
API char* EnvironmentIteratorPair_first_get(Pair* p) { return dup(p->first); }
API void EnvironmentIteratorPair_second_set(Pair* p, const char* v) { p->second = v; }
API char* EnvironmentIteratorPair_second_get(Pair* p) { return dup(p->second); }

API void delete_Variant(Val* v) { delete v; }
API int Variant_isString(Val* v) { return v->isStr; }
API double Variant_dbl(Val* v) { return v->num; }
API char* Variant_str(Val* v) { return dup(v->str); }
API char* Variant_toString(Val* v) { return dup(text(*v)); }

API DataFrame* new_DataFrameBase(int nIndex, const char** headers, int n) { return new DataFrame{nIndex, strings(headers, n), {}}; }
API void delete_DataFrameBase(DataFrame* df) { delete df; }
API void DataFrameBase_addRow(DataFrame* df, const char** strs, double* nums, int n) {
  df->rows.emplace_back(n);
  for (int i = 0; i < n; i++) df->rows.back()[i] = strs[i] ? Val{true, 0, strs[i]} : Val{false, nums[i], ""};
}
API int DataFrameBase_getNumRows(DataFrame* df) { return (int)df->rows.size(); }
API int DataFrameBase_getNumCols(DataFrame* df) { return (int)df->headers.size(); }
API char* DataFrameBase_getHeader(DataFrame* df, int c) { return call((char*)nullptr, [&] { return dup(df->headers.at(c)); }); }
API Val* DataFrameBase_getValue(DataFrame* df, int r, int c) { return call((Val*)nullptr, [&] { return new Val(df->rows.at(r).at(c)); }); }
API char* DataFrameBase_toString(DataFrame* df) { return dup(df->toString()); }

API Strings* new_EntityArray(int n) { return new Strings(n); }
API void delete_EntityArray(Strings* a) { delete a; }
API void EntityArray_setitem(Strings* a, int i, Ent* x) { call(0, [&] { return a->at(i) = x->name, 0; }); }
API Strings* EntityArgs_Factory(Strings* a, unsigned n) { return new Strings(a->begin(), a->begin() + std::min<size_t>(n, a->size())); }
API void delete_EntityArgs(Strings* a) { delete a; }
API void delete_StringArray(Strings* a) { delete a; }
API int StringArray_size(Strings* a) { return (int)a->size(); }
API char* StringArray_getitem(Strings* a, int i) { return call((char*)nullptr, [&] { return dup(a->at(i)); }); }
